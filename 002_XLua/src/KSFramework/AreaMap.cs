/*
 * A MonoBehaviour, callable from Lua through XLua, that feeds the sprite's material three things.
 * It sets a nine-entry color palette as _ColorType and a 96-slot float list as TypeList, and
 * applies the area size both as transform scale and as _CellNum.
 */
using System;
using UnityEngine;
using CodeCore;
using XLua;


namespace KSFramework
{
    [LuaCallCSharp]
    public class AreaMap : MonoBehaviour {

        Material mat;
        float curSize;
        void Awake()
        {
            mat = GetComponent<SpriteRenderer>().material;
            mat.SetColorArray("_ColorType", tempColor);

        }

        /// <summary>
        /// Sizes below 8 are raised to 8. For example, size 5 gives scale 8 and _CellNum 0.08,
        /// while size 250 gives scale 250 and _CellNum 2.5.
        /// </summary>
        public void UpdateAreaSize(float size)
        {
            
            if (size <= 8)
            {
                curSize = 8;
            }
            else
            {
                curSize = size;
            }
            this.transform.localScale = Vector3.one * curSize;
            mat.SetFloat("_CellNum", curSize/100);
        }
        Color[] tempColor = new Color[]
        {
            new Color(0.58f, 0.65f, 0.69f, 1),  //0
            new Color(0.39f, 0.6f, 0.85f, 1), //1
            new Color(0.6f, 0.85f, 0.39f, 1), //2
            new Color(0.85f, 0.84f, 0.39f, 1), //3
            new Color(0.85f, 0.65f, 0.39f, 1), //4
            new Color(0.85f, 0.51f, 0.39f, 1), //5
            new Color(0.66f, 0.39f, 0.85f, 1), //6
            new Color(1f, 0.47f, 0.9f, 1), //7
            new Color(0.39f, 0.85f, 0.78f, 1), //8
        };
        /// <summary>
        /// Fetches the material and palette again, so this method does not depend on Awake having
        /// run.
        /// </summary>
        public void SetColorId(float[] list)
        {
            mat = GetComponent<SpriteRenderer>().material;
            mat.SetColorArray("_ColorType", tempColor);
            // The array always has 96 entries. Null or empty input leaves all zeros, longer input
            // keeps only the first 96 values, and shorter input is padded with zeros.
            float[] fList = new float[96];
            if(list != null)
            {
                if(list.Length != 0)
                {
                    int endCount = list.Length < 96 ? list.Length : 96;
                    Array.Copy(list, fList, endCount);
                }
            }
   
            mat.SetFloatArray("TypeList",fList);
        }
    }
}
