/*
 * Extension methods on ObjectTranslator that carry a fixed set of Unity value types and enums
 * across the Lua boundary as raw userdata blocks instead of boxed objects. For each type, Push
 * allocates a userdata tagged with the type's id and packs the value into it. Get turns a stack
 * slot back into the C# value, and Update rewrites an existing userdata in place. Type ids live in
 * static fields that are filled on the first Push, and each enum also keeps a registry ref to a
 * table caching one userdata per integer value. Init clears the enum fields and hands each
 * Push/Get/Update triple to the translator.
 */
using System;
using UnityEngine;
using XLua.LuaDLL;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    /// <summary>
    /// The class is static, so the cached ids and enum refs below are shared by all
    /// ObjectTranslator instances in the process rather than held per translator. The methods are
    /// extensions, so a call site reads as translator.PushUnityEngineVector2(L, v).
    /// </summary>
    public static class ObjectTranslator_Gen
    {
        /// <summary>
        /// Type id for Vector2 userdata. It stays -1 until PushUnityEngineVector2 first asks the
        /// translator for it. Get and Update compare a userdata's stored id with this field to
        /// decide whether its bytes hold a Vector2.
        /// </summary>
        static int UnityEngineVector2_TypeID = -1;
        /// <summary>
        /// Leaves exactly one new Vector2 userdata on top of the Lua stack. Unlike the enum pushes
        /// further down, nothing is cached here: each call allocates a fresh block, so pushing the
        /// same vector twice gives Lua two distinct userdata objects with equal contents.
        /// </summary>
        public static void PushUnityEngineVector2(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Vector2 val)
        {
            // Lazy lookup. getTypeId runs only while the field still holds -1, so later pushes
            // skip the translator's type table and go straight to allocation.
            if (UnityEngineVector2_TypeID == -1)
            {
				bool is_first;
                UnityEngineVector2_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Vector2), out is_first);
            }
            // xlua_pushstruct allocates an 8-byte userdata tagged with the type id and returns a
            // pointer to its bytes; 8 is two 4-byte floats, x and y. Pack then copies the vector
            // in from offset 0. If Pack returns false, the exception is raised after the userdata
            // is already on the stack.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 8, UnityEngineVector2_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Vector2), val));
            }
        }

        /// <summary>
        /// Reads the value at stack slot index without popping it. Three sources are accepted: a
        /// userdata carrying this type's id, a Lua table, or anything the translator's generic
        /// Vector2 caster can convert. A userdata with a different id throws instead of falling
        /// through to the caster.
        /// </summary>
        public static void GetUnityEngineVector2(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Vector2 val)
        {
            // The userdata case is tested first because it is the direct one: the bytes are copied
            // straight out of Lua memory with no field lookups.
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    // The id test keeps another type's block from being read as a Vector2. For
			    // example, a Vector3 userdata carries a different id and a 12-byte block, and is
			    // rejected here rather than having its first 8 bytes taken as x and y.
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector2_TypeID)
                {
                    // Copies 8 bytes from offset 0 of the userdata into val. A false result
                    // becomes an exception naming the type.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Vector2)));
                    }
                }
                else
                {
                    // Reached for any userdata whose id differs from UnityEngineVector2_TypeID,
                    // including userdata for ordinary C# objects.
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector2)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				// The overload taking the translator and stack index fills val from a Lua table,
				// so Lua code may pass a plain table where a vector is expected instead of a
				// pushed Vector2 userdata.
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                // Fallback for numbers, strings, nil and other shapes. The generic caster
                // registered for Vector2 returns an object, and the cast unboxes it. If that
                // caster yields null, the unboxing cast throws a NullReferenceException rather
                // than producing a default vector.
                val = (UnityEngine.Vector2)thiz.objectCasters.GetCaster(typeof(UnityEngine.Vector2))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites the Vector2 stored in an existing userdata at index. Every Lua variable
        /// referencing that same userdata then sees the new value. No value is pushed, so the stack
        /// height is unchanged. Unlike Get, tables and other Lua types are refused.
        /// </summary>
        public static void UpdateUnityEngineVector2(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Vector2 val)
        {
            // Only a userdata has memory that can be written through. A table or number in this
            // slot cannot be updated in place, which is why the else branch throws.
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector2_TypeID)
                {
                    // Writes through the pointer from lua_touserdata using the same 8-byte layout
                    // Push created, starting at offset 0. The Lua object keeps its identity; only
                    // its contents change.
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Vector2), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector2)));
                }
            }
            else
            {
                // The message appends the LuaTypes value of the slot. For example, a table
                // argument reports LUA_TTABLE, which tells the caller that something other than a
                // pushed struct reached Update.
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Vector3 type id, fetched lazily on the first PushUnityEngineVector3 in the same way as
        /// the Vector2 one.
        /// </summary>
        static int UnityEngineVector3_TypeID = -1;
        public static void PushUnityEngineVector3(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Vector3 val)
        {
            if (UnityEngineVector3_TypeID == -1)
            {
				bool is_first;
                UnityEngineVector3_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Vector3), out is_first);
            }
            // Allocates 12 bytes, three 4-byte floats for x, y and z. The size must agree with the
            // layout the Vector3 overloads of Pack and UnPack write and read, since both work on
            // this same block.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 12, UnityEngineVector3_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Vector3), val));
            }
        }

        /// <summary>
        /// Uses the same three-way dispatch as GetUnityEngineVector2, with Vector3's id and caster.
        /// A Vector2 userdata passed where a Vector3 is expected throws instead of being widened.
        /// </summary>
        public static void GetUnityEngineVector3(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Vector3 val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector3_TypeID)
                {
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Vector3)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector3)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				// A Lua table is converted field by field instead of being rejected, which lets
				// table literals stand in for vectors on the Lua side.
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                // Values that are neither userdata nor table go to the generic caster. Its object
                // result is unboxed, so a caster returning null ends in an exception here.
                val = (UnityEngine.Vector3)thiz.objectCasters.GetCaster(typeof(UnityEngine.Vector3))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a Vector3 userdata in place, leaving the stack as it was. Any slot that is not
        /// userdata, a table included, throws.
        /// </summary>
        public static void UpdateUnityEngineVector3(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Vector3 val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector3_TypeID)
                {
                    // The 12 bytes at offset 0 are overwritten with the new x, y and z.
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Vector3), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector3)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Vector4 type id. It is -1 until the first push, then holds whatever getTypeId returned.
        /// </summary>
        static int UnityEngineVector4_TypeID = -1;
        /// <summary>
        /// Pushes one fresh, uncached Vector4 userdata per call.
        /// </summary>
        public static void PushUnityEngineVector4(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Vector4 val)
        {
            if (UnityEngineVector4_TypeID == -1)
            {
				bool is_first;
                UnityEngineVector4_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Vector4), out is_first);
            }
            // Allocates 16 bytes: four 4-byte floats, x, y, z and w.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 16, UnityEngineVector4_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Vector4), val));
            }
        }

        /// <summary>
        /// Same dispatch as the other vector getters. The table branch lets Lua pass a table of
        /// components, and non-table, non-userdata values go through the Vector4 caster.
        /// </summary>
        public static void GetUnityEngineVector4(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Vector4 val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector4_TypeID)
                {
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Vector4)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector4)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                val = (UnityEngine.Vector4)thiz.objectCasters.GetCaster(typeof(UnityEngine.Vector4))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites the 16 bytes of an existing Vector4 userdata. The id test stops a Color or
        /// Quaternion block of the same size from being overwritten as a Vector4.
        /// </summary>
        public static void UpdateUnityEngineVector4(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Vector4 val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVector4_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Vector4), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Vector4)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Color type id, filled lazily by PushUnityEngineColor.
        /// </summary>
        static int UnityEngineColor_TypeID = -1;
        /// <summary>
        /// Pushes a Color as a fresh userdata. Like the vectors, equal colors pushed twice become
        /// two separate Lua objects.
        /// </summary>
        public static void PushUnityEngineColor(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Color val)
        {
            if (UnityEngineColor_TypeID == -1)
            {
				bool is_first;
                UnityEngineColor_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Color), out is_first);
            }
            // Allocates 16 bytes: four floats, r, g, b and a. This is the same size as Vector4 and
            // Quaternion, so only the type id tells these blocks apart, which is why Get and
            // Update check the id before touching the bytes.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 16, UnityEngineColor_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Color), val));
            }
        }

        /// <summary>
        /// Returns a Color from a matching userdata, from a table, or from the Color caster, in
        /// that order of tests.
        /// </summary>
        public static void GetUnityEngineColor(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Color val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineColor_TypeID)
                {
                    // A block tagged with the Color id is copied out as four floats from offset 0.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Color)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Color)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                // Last resort for other Lua values. The cast unboxes the caster's result, so a
                // null result throws.
                val = (UnityEngine.Color)thiz.objectCasters.GetCaster(typeof(UnityEngine.Color))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a Color userdata in place. A Vector4 userdata holding 16 bytes still fails the
        /// id test and throws.
        /// </summary>
        public static void UpdateUnityEngineColor(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Color val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineColor_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Color), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Color)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Quaternion type id, -1 until the first PushUnityEngineQuaternion.
        /// </summary>
        static int UnityEngineQuaternion_TypeID = -1;
        /// <summary>
        /// Pushes a Quaternion as a new 16-byte userdata each time, with no cache.
        /// </summary>
        public static void PushUnityEngineQuaternion(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Quaternion val)
        {
            if (UnityEngineQuaternion_TypeID == -1)
            {
				bool is_first;
                UnityEngineQuaternion_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Quaternion), out is_first);
            }
            // Allocates 16 bytes: the x, y, z and w floats of the quaternion.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 16, UnityEngineQuaternion_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Quaternion), val));
            }
        }

        /// <summary>
        /// Reads a Quaternion from a userdata with the Quaternion id, from a table, or via the
        /// generic caster.
        /// </summary>
        public static void GetUnityEngineQuaternion(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Quaternion val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineQuaternion_TypeID)
                {
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Quaternion)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Quaternion)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				// A Lua table is read through the table overload of UnPack instead of raising an
				// error.
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                // Unboxes the object the Quaternion caster returns. A null return throws.
                val = (UnityEngine.Quaternion)thiz.objectCasters.GetCaster(typeof(UnityEngine.Quaternion))(L, index, null);
            }
        }

        /// <summary>
        /// In-place rewrite of a Quaternion userdata. Any Lua variable sharing the userdata sees
        /// the new rotation.
        /// </summary>
        public static void UpdateUnityEngineQuaternion(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Quaternion val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineQuaternion_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Quaternion), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Quaternion)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Ray type id, fetched lazily on first push.
        /// </summary>
        static int UnityEngineRay_TypeID = -1;
        /// <summary>
        /// Pushes a Ray as a fresh userdata per call.
        /// </summary>
        public static void PushUnityEngineRay(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Ray val)
        {
            if (UnityEngineRay_TypeID == -1)
            {
				bool is_first;
                UnityEngineRay_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Ray), out is_first);
            }
            // Allocates 24 bytes: origin and direction, each a Vector3 of 12 bytes, so 12 + 12 =
            // 24.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 24, UnityEngineRay_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Ray), val));
            }
        }

        /// <summary>
        /// Reads a Ray from a matching userdata, from a table, or through the generic caster. A
        /// userdata with another id throws.
        /// </summary>
        public static void GetUnityEngineRay(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Ray val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineRay_TypeID)
                {
                    // Copies the 24 bytes from offset 0 into val. A false return from UnPack
                    // becomes an exception.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Ray)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Ray)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				// A table argument is converted by the table overload of UnPack rather than
				// rejected.
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                val = (UnityEngine.Ray)thiz.objectCasters.GetCaster(typeof(UnityEngine.Ray))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites the 24 bytes of an existing Ray userdata. Non-userdata slots throw with their
        /// Lua type.
        /// </summary>
        public static void UpdateUnityEngineRay(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Ray val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineRay_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Ray), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Ray)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Bounds type id, -1 until the first push.
        /// </summary>
        static int UnityEngineBounds_TypeID = -1;
        /// <summary>
        /// Pushes Bounds as a new userdata. Nothing is cached, so each call allocates.
        /// </summary>
        public static void PushUnityEngineBounds(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Bounds val)
        {
            if (UnityEngineBounds_TypeID == -1)
            {
				bool is_first;
                UnityEngineBounds_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Bounds), out is_first);
            }
            // Allocates 24 bytes, the same size as Ray: two Vector3 values of 12 bytes each for
            // center and extents. The type id again keeps a Ray block from being read as Bounds.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 24, UnityEngineBounds_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Bounds), val));
            }
        }

        /// <summary>
        /// Reads Bounds from a matching userdata, from a table, or through the generic caster. A
        /// Ray userdata fails the id test and throws even though its size matches.
        /// </summary>
        public static void GetUnityEngineBounds(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Bounds val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineBounds_TypeID)
                {
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Bounds)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Bounds)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                // Unboxes the Bounds caster's result. A null result throws.
                val = (UnityEngine.Bounds)thiz.objectCasters.GetCaster(typeof(UnityEngine.Bounds))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a Bounds userdata in place. No value is pushed.
        /// </summary>
        public static void UpdateUnityEngineBounds(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Bounds val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineBounds_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Bounds), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Bounds)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Ray2D type id, filled on the first PushUnityEngineRay2D.
        /// </summary>
        static int UnityEngineRay2D_TypeID = -1;
        /// <summary>
        /// Pushes a Ray2D as a fresh userdata per call.
        /// </summary>
        public static void PushUnityEngineRay2D(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Ray2D val)
        {
            if (UnityEngineRay2D_TypeID == -1)
            {
				bool is_first;
                UnityEngineRay2D_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Ray2D), out is_first);
            }
            // Allocates 16 bytes: origin and direction, each a Vector2 of 8 bytes, so 8 + 8 = 16.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 16, UnityEngineRay2D_TypeID), 0, val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Ray2D), val));
            }
        }

        /// <summary>
        /// Reads a Ray2D from a userdata with the Ray2D id, from a table, or via the caster. The id
        /// test rejects Vector4, Color and Quaternion blocks of the same 16-byte size.
        /// </summary>
        public static void GetUnityEngineRay2D(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Ray2D val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineRay2D_TypeID)
                {
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out val))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Ray2D)));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Ray2D)));
                }
            }
            else if (LuaTypes.LUA_TTABLE == LuaDLL.Lua.lua_type(L, index))
			{
				// Table input goes through the translator-aware UnPack overload.
				CopyByValue_Gen.UnPack(thiz, L, index, out val);
			}
            else
            {
                val = (UnityEngine.Ray2D)thiz.objectCasters.GetCaster(typeof(UnityEngine.Ray2D))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a Ray2D userdata in place. It throws when the slot is not userdata or carries
        /// another id.
        /// </summary>
        public static void UpdateUnityEngineRay2D(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Ray2D val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineRay2D_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Ray2D), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Ray2D)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// VideoAudioOutputMode type id. The first push fills it and Init sets it back to -1.
        /// </summary>
        static int UnityEngineVideoVideoAudioOutputMode_TypeID = -1;
        /// <summary>
        /// Registry reference to the table that caches one userdata per integer value of this enum.
        /// -1 means the table has not yet been loaded for the current state, and Init resets it
        /// together with the id.
        /// </summary>
        static int UnityEngineVideoVideoAudioOutputMode_EnumRef = -1;
        /// <summary>
        /// Pushes the enum as a 4-byte userdata and reuses a cached one when the same integer value
        /// was pushed before. Two pushes of the same member therefore hand Lua the identical
        /// userdata object, so Lua's identity comparison treats them as equal.
        /// </summary>
        public static void PushUnityEngineVideoVideoAudioOutputMode(this ObjectTranslator thiz, RealStatePtr L, UnityEngine.Video.VideoAudioOutputMode val)
        {
            // The first push per state does two setup steps: fetching the type id and loading the
            // cache table.
            if (UnityEngineVideoVideoAudioOutputMode_TypeID == -1)
            {
				bool is_first;
                UnityEngineVideoVideoAudioOutputMode_TypeID = thiz.getTypeId(L, typeof(UnityEngine.Video.VideoAudioOutputMode), out is_first);

                // The cache load sits inside the id check, so it runs only on the push that also
                // fetches the id. After Init both fields are -1 again and are reloaded together.
                if (UnityEngineVideoVideoAudioOutputMode_EnumRef == -1)
                {
                    // LoadCSTable leaves the enum type's Lua-side table on top of the stack.
                    // luaL_ref on the next statement pops it and keeps it in the registry, so the
                    // stack is back at its entry height before the value itself is pushed.
                    Utils.LoadCSTable(L, typeof(UnityEngine.Video.VideoAudioOutputMode));
                    // The integer returned by luaL_ref is what lua_getref later uses to push the
                    // same table again.
                    UnityEngineVideoVideoAudioOutputMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache lookup keyed by the enum's integer value. A result of 1 means the cached
            // userdata is already on the stack and the push is finished. Otherwise nothing was
            // pushed, and a fresh userdata is built below.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, UnityEngineVideoVideoAudioOutputMode_EnumRef) == 1)
            {
                return ;
            }
            // (int)val serves both as the cache key and as the payload. The enum is stored as a
            // 4-byte int, so the same conversion is used for the cache slot and for the packed
            // bytes.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, UnityEngineVideoVideoAudioOutputMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(UnityEngine.Video.VideoAudioOutputMode), val));
            }
            // The new userdata u ends the stack. lua_getref pushes the cache table t, giving [u,
            // t].
            LuaDLL.Lua.lua_getref(L, UnityEngineVideoVideoAudioOutputMode_EnumRef);
            // Copies u above t, giving [u, t, u], so one reference can be stored while the
            // original stays as the return value.
            LuaDLL.Lua.lua_pushvalue(L, -2);
            // Stores t[(int)val] = u without metamethods and pops the copy, leaving [u, t]. For
            // example, pushing a member whose value is 3 fills slot 3, and the next push of 3 is
            // answered by the cache lookup above.
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            // Pops t, leaving only u on top: the single value a Push adds.
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Reads the enum from a slot. There are two sources: a userdata with this enum's id,
        /// unpacked as an int and cast, or anything else handed to the generic caster, so Lua
        /// numbers and strings reach the caster. Unlike the struct getters there is no table
        /// branch.
        /// </summary>
        public static void GetUnityEngineVideoVideoAudioOutputMode(this ObjectTranslator thiz, RealStatePtr L, int index, out UnityEngine.Video.VideoAudioOutputMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVideoVideoAudioOutputMode_TypeID)
                {
                    // The block holds an int, not the enum, so the value is unpacked into this
                    // temporary and cast afterwards.
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(UnityEngine.Video.VideoAudioOutputMode)));
                    }
                    // The cast does not check that ival names a defined member; whatever int the
                    // block holds comes back as an enum value.
                    val = (UnityEngine.Video.VideoAudioOutputMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Video.VideoAudioOutputMode)));
                }
            }
            else
            {
                // Covers every non-userdata input. The caster's object is unboxed to the enum, so
                // a null result throws.
                val = (UnityEngine.Video.VideoAudioOutputMode)thiz.objectCasters.GetCaster(typeof(UnityEngine.Video.VideoAudioOutputMode))(L, index, null);
            }
        }

        /// <summary>
        /// Writes a new value into an existing enum userdata. The value is stored as (int)val at
        /// offset 0, the layout Push created, and the stack is not changed.
        /// </summary>
        public static void UpdateUnityEngineVideoVideoAudioOutputMode(this ObjectTranslator thiz, RealStatePtr L, int index, UnityEngine.Video.VideoAudioOutputMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == UnityEngineVideoVideoAudioOutputMode_TypeID)
                {
                    // The int conversion here matches the one in Push, so Get's UnPack into an int
                    // reads the value back unchanged.
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(UnityEngine.Video.VideoAudioOutputMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(UnityEngine.Video.VideoAudioOutputMode)));
                }
            }
            else
            {
                // Any non-userdata slot throws, including a plain Lua number that Get would have
                // accepted through the caster.
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// RelationType type id, -1 until the first push and reset by Init.
        /// </summary>
        static int FairyGUIRelationType_TypeID = -1;
        /// <summary>
        /// Registry ref of RelationType's value cache table, -1 until loaded for the current state.
        /// </summary>
        static int FairyGUIRelationType_EnumRef = -1;
        /// <summary>
        /// Cached push. There is at most one userdata per integer value in the cache table, built
        /// on a miss and stored there before returning.
        /// </summary>
        public static void PushFairyGUIRelationType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.RelationType val)
        {
            if (FairyGUIRelationType_TypeID == -1)
            {
				bool is_first;
                FairyGUIRelationType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.RelationType), out is_first);

                if (FairyGUIRelationType_EnumRef == -1)
                {
                    // Leaves RelationType's Lua table on the stack for luaL_ref to take, so the
                    // same table serves as the cache for this enum.
                    Utils.LoadCSTable(L, typeof(FairyGUI.RelationType));
                    FairyGUIRelationType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // On a hit the cached userdata is already pushed, so the allocation and the store
            // below are skipped.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIRelationType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIRelationType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.RelationType), val));
            }
            // Store step: the same table is fetched, the new userdata is copied, t[(int)val] is
            // set, and t is popped, leaving one new value on the stack.
            LuaDLL.Lua.lua_getref(L, FairyGUIRelationType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a RelationType from a userdata with this enum's id, or through the caster for other
        /// Lua values. A userdata of another type throws.
        /// </summary>
        public static void GetFairyGUIRelationType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.RelationType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIRelationType_TypeID)
                {
                    int ival;
                    // Unpacks 4 bytes from offset 0 into an int; the cast follows once the unpack
                    // has succeeded.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.RelationType)));
                    }
                    val = (FairyGUI.RelationType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.RelationType)));
                }
            }
            else
            {
                // Plain Lua values go to the generic RelationType caster and are unboxed.
                val = (FairyGUI.RelationType)thiz.objectCasters.GetCaster(typeof(FairyGUI.RelationType))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites the int in an existing RelationType userdata. Slots of other Lua types throw.
        /// </summary>
        public static void UpdateFairyGUIRelationType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.RelationType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIRelationType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.RelationType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.RelationType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// EaseType type id, filled on first push and cleared by Init.
        /// </summary>
        static int FairyGUIEaseType_TypeID = -1;
        /// <summary>
        /// EaseType cache table ref, loaded together with the id.
        /// </summary>
        static int FairyGUIEaseType_EnumRef = -1;
        /// <summary>
        /// Pushes an EaseType, reusing the cached userdata for its integer value when one exists.
        /// Otherwise it allocates 4 bytes, packs (int)val, and records the new userdata in the
        /// cache table.
        /// </summary>
        public static void PushFairyGUIEaseType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.EaseType val)
        {
            if (FairyGUIEaseType_TypeID == -1)
            {
				bool is_first;
                FairyGUIEaseType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.EaseType), out is_first);

                if (FairyGUIEaseType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.EaseType));
                    FairyGUIEaseType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // The key is (int)val. Two members sharing an integer value would share one cached
            // userdata.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIEaseType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIEaseType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.EaseType), val));
            }
            // Stack before the store is [u]. After getref and pushvalue it is [u, t, u], after
            // rawseti [u, t], and after pop [u].
            LuaDLL.Lua.lua_getref(L, FairyGUIEaseType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an EaseType from a matching userdata or through the caster. The userdata path
        /// unpacks an int and casts it.
        /// </summary>
        public static void GetFairyGUIEaseType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.EaseType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIEaseType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.EaseType)));
                    }
                    val = (FairyGUI.EaseType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.EaseType)));
                }
            }
            else
            {
                // Non-userdata input, a Lua number for instance, goes through the EaseType caster,
                // and its boxed result is unboxed.
                val = (FairyGUI.EaseType)thiz.objectCasters.GetCaster(typeof(FairyGUI.EaseType))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites an EaseType userdata in place. No value is pushed, and a non-userdata slot
        /// throws.
        /// </summary>
        public static void UpdateFairyGUIEaseType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.EaseType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIEaseType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.EaseType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.EaseType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// HitTestMode type id, -1 until first push.
        /// </summary>
        static int FairyGUIHitTestMode_TypeID = -1;
        /// <summary>
        /// HitTestMode cache table ref. Init sets it back to -1.
        /// </summary>
        static int FairyGUIHitTestMode_EnumRef = -1;
        /// <summary>
        /// Cached push for HitTestMode: one userdata per integer value per cache table, and a new
        /// 4-byte block only on a miss.
        /// </summary>
        public static void PushFairyGUIHitTestMode(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.HitTestMode val)
        {
            if (FairyGUIHitTestMode_TypeID == -1)
            {
				bool is_first;
                FairyGUIHitTestMode_TypeID = thiz.getTypeId(L, typeof(FairyGUI.HitTestMode), out is_first);

                if (FairyGUIHitTestMode_EnumRef == -1)
                {
                    // The type's Lua table is loaded once per state and held through a registry
                    // reference, not left on the stack.
                    Utils.LoadCSTable(L, typeof(FairyGUI.HitTestMode));
                    FairyGUIHitTestMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A return of 1 ends the push with the cached userdata on top.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIHitTestMode_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIHitTestMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.HitTestMode), val));
            }
            // Puts the new userdata into the cache at key (int)val and restores the stack to just
            // that userdata.
            LuaDLL.Lua.lua_getref(L, FairyGUIHitTestMode_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a HitTestMode from a userdata with the matching id, or through the caster for any
        /// other Lua value.
        /// </summary>
        public static void GetFairyGUIHitTestMode(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.HitTestMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIHitTestMode_TypeID)
                {
                    int ival;
                    // Reads the int stored at offset 0. A false result throws before val is
                    // assigned.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.HitTestMode)));
                    }
                    val = (FairyGUI.HitTestMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.HitTestMode)));
                }
            }
            else
            {
                // Fallback conversion through the HitTestMode caster, with an unboxing cast.
                val = (FairyGUI.HitTestMode)thiz.objectCasters.GetCaster(typeof(FairyGUI.HitTestMode))(L, index, null);
            }
        }

        /// <summary>
        /// Writes (int)val into an existing HitTestMode userdata. A slot that is not userdata
        /// throws.
        /// </summary>
        public static void UpdateFairyGUIHitTestMode(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.HitTestMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIHitTestMode_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.HitTestMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.HitTestMode)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// AlignType type id, lazily fetched.
        /// </summary>
        static int FairyGUIAlignType_TypeID = -1;
        /// <summary>
        /// AlignType cache table ref, loaded on the same first push as the id.
        /// </summary>
        static int FairyGUIAlignType_EnumRef = -1;
        /// <summary>
        /// Pushes an AlignType through the value cache. Repeated pushes of one member return the
        /// same Lua object.
        /// </summary>
        public static void PushFairyGUIAlignType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.AlignType val)
        {
            if (FairyGUIAlignType_TypeID == -1)
            {
				bool is_first;
                FairyGUIAlignType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.AlignType), out is_first);

                if (FairyGUIAlignType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.AlignType));
                    FairyGUIAlignType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Looks for an entry under (int)val in the table the ref points at.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIAlignType_EnumRef) == 1)
            {
                return ;
            }
            // Cache miss: a 4-byte userdata tagged with AlignType's id is allocated and the int is
            // packed at offset 0.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIAlignType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.AlignType), val));
            }
            // Registers the new userdata in the cache so the next push of this value takes the
            // early return.
            LuaDLL.Lua.lua_getref(L, FairyGUIAlignType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an AlignType from a matching userdata or through the caster. There is no table
        /// branch for enums.
        /// </summary>
        public static void GetFairyGUIAlignType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.AlignType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIAlignType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.AlignType)));
                    }
                    val = (FairyGUI.AlignType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.AlignType)));
                }
            }
            else
            {
                // The AlignType caster handles any non-userdata value, and its result is unboxed.
                val = (FairyGUI.AlignType)thiz.objectCasters.GetCaster(typeof(FairyGUI.AlignType))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites an AlignType userdata in place, storing the int form of val.
        /// </summary>
        public static void UpdateFairyGUIAlignType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.AlignType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIAlignType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.AlignType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.AlignType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// VertAlignType type id, -1 until first push.
        /// </summary>
        static int FairyGUIVertAlignType_TypeID = -1;
        /// <summary>
        /// VertAlignType cache table ref, -1 until loaded.
        /// </summary>
        static int FairyGUIVertAlignType_EnumRef = -1;
        /// <summary>
        /// Cached push for VertAlignType. A fresh userdata is created only when the value has no
        /// cache entry yet.
        /// </summary>
        public static void PushFairyGUIVertAlignType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.VertAlignType val)
        {
            if (FairyGUIVertAlignType_TypeID == -1)
            {
				bool is_first;
                FairyGUIVertAlignType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.VertAlignType), out is_first);

                if (FairyGUIVertAlignType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.VertAlignType));
                    FairyGUIVertAlignType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A hit leaves the cached userdata as the pushed value and returns.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIVertAlignType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIVertAlignType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.VertAlignType), val));
            }
            // The stack goes [u] to [u, t] to [u, t, u], then rawseti gives [u, t] and pop gives
            // [u].
            LuaDLL.Lua.lua_getref(L, FairyGUIVertAlignType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a VertAlignType from a matching userdata or through the caster. A foreign userdata
        /// throws.
        /// </summary>
        public static void GetFairyGUIVertAlignType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.VertAlignType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIVertAlignType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.VertAlignType)));
                    }
                    val = (FairyGUI.VertAlignType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.VertAlignType)));
                }
            }
            else
            {
                // Non-userdata input is converted by the VertAlignType caster and unboxed.
                val = (FairyGUI.VertAlignType)thiz.objectCasters.GetCaster(typeof(FairyGUI.VertAlignType))(L, index, null);
            }
        }

        /// <summary>
        /// In-place update of a VertAlignType userdata. No value is left on the stack.
        /// </summary>
        public static void UpdateFairyGUIVertAlignType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.VertAlignType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIVertAlignType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.VertAlignType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.VertAlignType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// TweenPropType type id, filled on first push.
        /// </summary>
        static int FairyGUITweenPropType_TypeID = -1;
        /// <summary>
        /// TweenPropType cache table ref, reset by Init.
        /// </summary>
        static int FairyGUITweenPropType_EnumRef = -1;
        /// <summary>
        /// Pushes a TweenPropType through the value cache, so each integer value maps to one Lua
        /// userdata for the life of the cache table.
        /// </summary>
        public static void PushFairyGUITweenPropType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.TweenPropType val)
        {
            if (FairyGUITweenPropType_TypeID == -1)
            {
				bool is_first;
                FairyGUITweenPropType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.TweenPropType), out is_first);

                if (FairyGUITweenPropType_EnumRef == -1)
                {
                    // LoadCSTable supplies the table that luaL_ref pops into the registry. That
                    // table then doubles as the value cache.
                    Utils.LoadCSTable(L, typeof(FairyGUI.TweenPropType));
                    FairyGUITweenPropType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Returns early on a hit. The allocation and store below run once per distinct value.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUITweenPropType_EnumRef) == 1)
            {
                return ;
            }
            // 4 bytes hold the int value; the enum's int conversion is what is packed.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUITweenPropType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.TweenPropType), val));
            }
            LuaDLL.Lua.lua_getref(L, FairyGUITweenPropType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a TweenPropType from a userdata tagged with its id, or via the caster.
        /// </summary>
        public static void GetFairyGUITweenPropType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.TweenPropType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUITweenPropType_TypeID)
                {
                    int ival;
                    // Unpacks the stored int. The cast to TweenPropType follows only on success.
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.TweenPropType)));
                    }
                    val = (FairyGUI.TweenPropType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.TweenPropType)));
                }
            }
            else
            {
                // Caster path for values that are not userdata.
                val = (FairyGUI.TweenPropType)thiz.objectCasters.GetCaster(typeof(FairyGUI.TweenPropType))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites the stored int of a TweenPropType userdata. Other Lua types throw.
        /// </summary>
        public static void UpdateFairyGUITweenPropType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.TweenPropType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUITweenPropType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.TweenPropType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.TweenPropType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// ConfigKey type id, -1 until first push.
        /// </summary>
        static int FairyGUIUIConfigConfigKey_TypeID = -1;
        /// <summary>
        /// ConfigKey cache table ref, loaded alongside the id.
        /// </summary>
        static int FairyGUIUIConfigConfigKey_EnumRef = -1;
        /// <summary>
        /// Cached push for the nested enum UIConfig.ConfigKey, following the same lookup, allocate
        /// and store steps as the other enums.
        /// </summary>
        public static void PushFairyGUIUIConfigConfigKey(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.UIConfig.ConfigKey val)
        {
            if (FairyGUIUIConfigConfigKey_TypeID == -1)
            {
				bool is_first;
                FairyGUIUIConfigConfigKey_TypeID = thiz.getTypeId(L, typeof(FairyGUI.UIConfig.ConfigKey), out is_first);

                if (FairyGUIUIConfigConfigKey_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.UIConfig.ConfigKey));
                    FairyGUIUIConfigConfigKey_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A hit means the cached userdata for this int is on the stack.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIUIConfigConfigKey_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIUIConfigConfigKey_TypeID), 0, (int)val))
            {
                // The type is named by a dotted string literal. For this nested enum, typeof would
                // print with a plus sign between the outer and inner type names.
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", "FairyGUI.UIConfig.ConfigKey", val));
            }
            // Stores the fresh userdata under (int)val in the cache table and pops the table.
            LuaDLL.Lua.lua_getref(L, FairyGUIUIConfigConfigKey_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a ConfigKey from a matching userdata or through the caster. The error messages use
        /// the same dotted literal name as Push.
        /// </summary>
        public static void GetFairyGUIUIConfigConfigKey(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.UIConfig.ConfigKey val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIUIConfigConfigKey_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        // An unpack failure reports the literal type name.
                        throw new Exception(string.Format("unpack fail for {0}", "FairyGUI.UIConfig.ConfigKey"));
                    }
                    val = (FairyGUI.UIConfig.ConfigKey)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", "FairyGUI.UIConfig.ConfigKey"));
                }
            }
            else
            {
                // The caster lookup still uses typeof, since the dictionary key is the Type itself
                // and not its printed name.
                val = (FairyGUI.UIConfig.ConfigKey)thiz.objectCasters.GetCaster(typeof(FairyGUI.UIConfig.ConfigKey))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a ConfigKey userdata in place, keeping the literal name in its messages.
        /// </summary>
        public static void UpdateFairyGUIUIConfigConfigKey(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.UIConfig.ConfigKey val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIUIConfigConfigKey_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", "FairyGUI.UIConfig.ConfigKey", val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", "FairyGUI.UIConfig.ConfigKey"));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// CurveType type id, filled lazily.
        /// </summary>
        static int FairyGUIGPathPointCurveType_TypeID = -1;
        /// <summary>
        /// CurveType cache table ref, cleared by Init.
        /// </summary>
        static int FairyGUIGPathPointCurveType_EnumRef = -1;
        /// <summary>
        /// Cached push for the nested enum GPathPoint.CurveType. The error text uses a dotted
        /// literal, as for ConfigKey.
        /// </summary>
        public static void PushFairyGUIGPathPointCurveType(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.GPathPoint.CurveType val)
        {
            if (FairyGUIGPathPointCurveType_TypeID == -1)
            {
				bool is_first;
                FairyGUIGPathPointCurveType_TypeID = thiz.getTypeId(L, typeof(FairyGUI.GPathPoint.CurveType), out is_first);

                if (FairyGUIGPathPointCurveType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.GPathPoint.CurveType));
                    FairyGUIGPathPointCurveType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache hit check keyed by (int)val.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIGPathPointCurveType_EnumRef) == 1)
            {
                return ;
            }
            // On a miss, a 4-byte userdata tagged with CurveType's id holds the int value.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIGPathPointCurveType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", "FairyGUI.GPathPoint.CurveType", val));
            }
            // Adds the new userdata to the cache and leaves it alone on top of the stack.
            LuaDLL.Lua.lua_getref(L, FairyGUIGPathPointCurveType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a CurveType from a matching userdata or through the caster.
        /// </summary>
        public static void GetFairyGUIGPathPointCurveType(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.GPathPoint.CurveType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIGPathPointCurveType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", "FairyGUI.GPathPoint.CurveType"));
                    }
                    val = (FairyGUI.GPathPoint.CurveType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", "FairyGUI.GPathPoint.CurveType"));
                }
            }
            else
            {
                // The caster is looked up by Type, so the nested type's printed name has no effect
                // here.
                val = (FairyGUI.GPathPoint.CurveType)thiz.objectCasters.GetCaster(typeof(FairyGUI.GPathPoint.CurveType))(L, index, null);
            }
        }

        /// <summary>
        /// In-place rewrite of a CurveType userdata.
        /// </summary>
        public static void UpdateFairyGUIGPathPointCurveType(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.GPathPoint.CurveType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIGPathPointCurveType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", "FairyGUI.GPathPoint.CurveType", val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", "FairyGUI.GPathPoint.CurveType"));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// BlendMode type id, -1 until first push.
        /// </summary>
        static int FairyGUIBlendMode_TypeID = -1;
        /// <summary>
        /// BlendMode cache table ref, loaded on the same first push.
        /// </summary>
        static int FairyGUIBlendMode_EnumRef = -1;
        /// <summary>
        /// Pushes a BlendMode through the cache, reusing one Lua userdata per integer value.
        /// </summary>
        public static void PushFairyGUIBlendMode(this ObjectTranslator thiz, RealStatePtr L, FairyGUI.BlendMode val)
        {
            if (FairyGUIBlendMode_TypeID == -1)
            {
				bool is_first;
                FairyGUIBlendMode_TypeID = thiz.getTypeId(L, typeof(FairyGUI.BlendMode), out is_first);

                if (FairyGUIBlendMode_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FairyGUI.BlendMode));
                    FairyGUIBlendMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Early return on a hit, with the cached userdata already pushed.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FairyGUIBlendMode_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FairyGUIBlendMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FairyGUI.BlendMode), val));
            }
            // The stack goes [u, t, u] to [u, t] to [u]; the new userdata is now cached at slot
            // (int)val.
            LuaDLL.Lua.lua_getref(L, FairyGUIBlendMode_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a BlendMode from a matching userdata or through the caster.
        /// </summary>
        public static void GetFairyGUIBlendMode(this ObjectTranslator thiz, RealStatePtr L, int index, out FairyGUI.BlendMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIBlendMode_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FairyGUI.BlendMode)));
                    }
                    val = (FairyGUI.BlendMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.BlendMode)));
                }
            }
            else
            {
                // BlendMode caster fallback. A null result fails the unboxing cast.
                val = (FairyGUI.BlendMode)thiz.objectCasters.GetCaster(typeof(FairyGUI.BlendMode))(L, index, null);
            }
        }

        /// <summary>
        /// Writes (int)val into an existing BlendMode userdata.
        /// </summary>
        public static void UpdateFairyGUIBlendMode(this ObjectTranslator thiz, RealStatePtr L, int index, FairyGUI.BlendMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FairyGUIBlendMode_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FairyGUI.BlendMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FairyGUI.BlendMode)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// AutoPlay type id, lazily fetched and reset by Init.
        /// </summary>
        static int DGTweeningAutoPlay_TypeID = -1;
        /// <summary>
        /// AutoPlay cache table ref.
        /// </summary>
        static int DGTweeningAutoPlay_EnumRef = -1;
        /// <summary>
        /// Cached push for AutoPlay. The cache table comes from LoadCSTable on the first push for
        /// the current state.
        /// </summary>
        public static void PushDGTweeningAutoPlay(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.AutoPlay val)
        {
            if (DGTweeningAutoPlay_TypeID == -1)
            {
				bool is_first;
                DGTweeningAutoPlay_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.AutoPlay), out is_first);

                if (DGTweeningAutoPlay_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.AutoPlay));
                    DGTweeningAutoPlay_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A result of 1 means the cached userdata is on top and the push is done.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningAutoPlay_EnumRef) == 1)
            {
                return ;
            }
            // Miss path: allocate 4 bytes tagged with AutoPlay's id and pack the int.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningAutoPlay_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.AutoPlay), val));
            }
            // Records the new userdata under (int)val so the next push of this value is a hit.
            LuaDLL.Lua.lua_getref(L, DGTweeningAutoPlay_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an AutoPlay from a userdata tagged with its id, or via the caster.
        /// </summary>
        public static void GetDGTweeningAutoPlay(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.AutoPlay val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningAutoPlay_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.AutoPlay)));
                    }
                    val = (DG.Tweening.AutoPlay)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.AutoPlay)));
                }
            }
            else
            {
                // Any non-userdata value is converted by the AutoPlay caster.
                val = (DG.Tweening.AutoPlay)thiz.objectCasters.GetCaster(typeof(DG.Tweening.AutoPlay))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites the int of an AutoPlay userdata; a non-userdata slot throws.
        /// </summary>
        public static void UpdateDGTweeningAutoPlay(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.AutoPlay val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningAutoPlay_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.AutoPlay), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.AutoPlay)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// AxisConstraint type id, -1 until first push.
        /// </summary>
        static int DGTweeningAxisConstraint_TypeID = -1;
        /// <summary>
        /// AxisConstraint cache table ref.
        /// </summary>
        static int DGTweeningAxisConstraint_EnumRef = -1;
        /// <summary>
        /// Pushes an AxisConstraint through the cache. Equal values pushed twice come back as the
        /// same userdata.
        /// </summary>
        public static void PushDGTweeningAxisConstraint(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.AxisConstraint val)
        {
            if (DGTweeningAxisConstraint_TypeID == -1)
            {
				bool is_first;
                DGTweeningAxisConstraint_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.AxisConstraint), out is_first);

                if (DGTweeningAxisConstraint_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.AxisConstraint));
                    DGTweeningAxisConstraint_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Checks the cache for key (int)val before allocating.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningAxisConstraint_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningAxisConstraint_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.AxisConstraint), val));
            }
            // Stores the new userdata in the cache table and pops the table again.
            LuaDLL.Lua.lua_getref(L, DGTweeningAxisConstraint_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an AxisConstraint from a matching userdata or through the caster.
        /// </summary>
        public static void GetDGTweeningAxisConstraint(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.AxisConstraint val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningAxisConstraint_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.AxisConstraint)));
                    }
                    val = (DG.Tweening.AxisConstraint)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.AxisConstraint)));
                }
            }
            else
            {
                // The caster's object is unboxed to AxisConstraint.
                val = (DG.Tweening.AxisConstraint)thiz.objectCasters.GetCaster(typeof(DG.Tweening.AxisConstraint))(L, index, null);
            }
        }

        /// <summary>
        /// In-place update of an AxisConstraint userdata.
        /// </summary>
        public static void UpdateDGTweeningAxisConstraint(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.AxisConstraint val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningAxisConstraint_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.AxisConstraint), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.AxisConstraint)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Ease type id, fetched on first push.
        /// </summary>
        static int DGTweeningEase_TypeID = -1;
        /// <summary>
        /// Ease cache table ref, loaded once per state.
        /// </summary>
        static int DGTweeningEase_EnumRef = -1;
        /// <summary>
        /// Pushes an Ease through the value cache. A new userdata is made only for an integer value
        /// not yet seen since the table was loaded.
        /// </summary>
        public static void PushDGTweeningEase(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.Ease val)
        {
            if (DGTweeningEase_TypeID == -1)
            {
				bool is_first;
                DGTweeningEase_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.Ease), out is_first);

                if (DGTweeningEase_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.Ease));
                    DGTweeningEase_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache hit returns with the cached userdata pushed.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningEase_EnumRef) == 1)
            {
                return ;
            }
            // Allocates the 4-byte block for the miss case and packs (int)val.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningEase_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.Ease), val));
            }
            // Cache store: [u] to [u, t] to [u, t, u] to [u, t] to [u].
            LuaDLL.Lua.lua_getref(L, DGTweeningEase_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an Ease from a matching userdata or through the caster.
        /// </summary>
        public static void GetDGTweeningEase(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.Ease val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningEase_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.Ease)));
                    }
                    // Any int in the block is cast straight to Ease without a range check.
                    val = (DG.Tweening.Ease)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.Ease)));
                }
            }
            else
            {
                // Caster fallback for non-userdata values, unboxed to Ease.
                val = (DG.Tweening.Ease)thiz.objectCasters.GetCaster(typeof(DG.Tweening.Ease))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites the int held by an Ease userdata.
        /// </summary>
        public static void UpdateDGTweeningEase(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.Ease val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningEase_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.Ease), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.Ease)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// LogBehaviour type id, -1 until first push.
        /// </summary>
        static int DGTweeningLogBehaviour_TypeID = -1;
        /// <summary>
        /// LogBehaviour cache table ref.
        /// </summary>
        static int DGTweeningLogBehaviour_EnumRef = -1;
        /// <summary>
        /// Cached push for LogBehaviour, with the same lookup, allocate and store steps.
        /// </summary>
        public static void PushDGTweeningLogBehaviour(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.LogBehaviour val)
        {
            if (DGTweeningLogBehaviour_TypeID == -1)
            {
				bool is_first;
                DGTweeningLogBehaviour_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.LogBehaviour), out is_first);

                if (DGTweeningLogBehaviour_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.LogBehaviour));
                    DGTweeningLogBehaviour_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Returns on a hit with the cached value on the stack.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningLogBehaviour_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningLogBehaviour_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.LogBehaviour), val));
            }
            // Puts the new userdata in the cache under (int)val.
            LuaDLL.Lua.lua_getref(L, DGTweeningLogBehaviour_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a LogBehaviour from a matching userdata or via the caster.
        /// </summary>
        public static void GetDGTweeningLogBehaviour(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.LogBehaviour val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningLogBehaviour_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.LogBehaviour)));
                    }
                    val = (DG.Tweening.LogBehaviour)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.LogBehaviour)));
                }
            }
            else
            {
                // LogBehaviour caster path with unboxing.
                val = (DG.Tweening.LogBehaviour)thiz.objectCasters.GetCaster(typeof(DG.Tweening.LogBehaviour))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites a LogBehaviour userdata in place.
        /// </summary>
        public static void UpdateDGTweeningLogBehaviour(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.LogBehaviour val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningLogBehaviour_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.LogBehaviour), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.LogBehaviour)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// LoopType type id, lazily filled.
        /// </summary>
        static int DGTweeningLoopType_TypeID = -1;
        /// <summary>
        /// LoopType cache table ref.
        /// </summary>
        static int DGTweeningLoopType_EnumRef = -1;
        /// <summary>
        /// Pushes a LoopType through the cache, one userdata per integer value.
        /// </summary>
        public static void PushDGTweeningLoopType(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.LoopType val)
        {
            if (DGTweeningLoopType_TypeID == -1)
            {
				bool is_first;
                DGTweeningLoopType_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.LoopType), out is_first);

                if (DGTweeningLoopType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.LoopType));
                    DGTweeningLoopType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache lookup by the int value.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningLoopType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningLoopType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.LoopType), val));
            }
            // Records the fresh userdata in the cache and pops the table.
            LuaDLL.Lua.lua_getref(L, DGTweeningLoopType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a LoopType from a matching userdata or through the caster.
        /// </summary>
        public static void GetDGTweeningLoopType(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.LoopType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningLoopType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.LoopType)));
                    }
                    val = (DG.Tweening.LoopType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.LoopType)));
                }
            }
            else
            {
                // Non-userdata input goes through the LoopType caster.
                val = (DG.Tweening.LoopType)thiz.objectCasters.GetCaster(typeof(DG.Tweening.LoopType))(L, index, null);
            }
        }

        /// <summary>
        /// In-place rewrite of a LoopType userdata.
        /// </summary>
        public static void UpdateDGTweeningLoopType(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.LoopType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningLoopType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.LoopType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.LoopType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// PathMode type id, -1 until first push.
        /// </summary>
        static int DGTweeningPathMode_TypeID = -1;
        /// <summary>
        /// PathMode cache table ref.
        /// </summary>
        static int DGTweeningPathMode_EnumRef = -1;
        /// <summary>
        /// Cached push for PathMode.
        /// </summary>
        public static void PushDGTweeningPathMode(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.PathMode val)
        {
            if (DGTweeningPathMode_TypeID == -1)
            {
				bool is_first;
                DGTweeningPathMode_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.PathMode), out is_first);

                if (DGTweeningPathMode_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.PathMode));
                    DGTweeningPathMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A hit ends the push early.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningPathMode_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningPathMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.PathMode), val));
            }
            // Cache store for the new PathMode userdata, leaving it alone on top.
            LuaDLL.Lua.lua_getref(L, DGTweeningPathMode_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a PathMode from a matching userdata or via the caster.
        /// </summary>
        public static void GetDGTweeningPathMode(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.PathMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningPathMode_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.PathMode)));
                    }
                    val = (DG.Tweening.PathMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.PathMode)));
                }
            }
            else
            {
                // The caster's result is unboxed to PathMode.
                val = (DG.Tweening.PathMode)thiz.objectCasters.GetCaster(typeof(DG.Tweening.PathMode))(L, index, null);
            }
        }

        /// <summary>
        /// Writes a new PathMode int into an existing userdata.
        /// </summary>
        public static void UpdateDGTweeningPathMode(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.PathMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningPathMode_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.PathMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.PathMode)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// PathType type id, fetched lazily.
        /// </summary>
        static int DGTweeningPathType_TypeID = -1;
        /// <summary>
        /// PathType cache table ref.
        /// </summary>
        static int DGTweeningPathType_EnumRef = -1;
        /// <summary>
        /// Cached push for PathType. Repeated values share one Lua userdata.
        /// </summary>
        public static void PushDGTweeningPathType(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.PathType val)
        {
            if (DGTweeningPathType_TypeID == -1)
            {
				bool is_first;
                DGTweeningPathType_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.PathType), out is_first);

                if (DGTweeningPathType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.PathType));
                    DGTweeningPathType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Looks up (int)val in the cache table.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningPathType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningPathType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.PathType), val));
            }
            // Adds the new userdata to the cache at (int)val.
            LuaDLL.Lua.lua_getref(L, DGTweeningPathType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a PathType from a matching userdata or via the caster.
        /// </summary>
        public static void GetDGTweeningPathType(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.PathType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningPathType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.PathType)));
                    }
                    val = (DG.Tweening.PathType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.PathType)));
                }
            }
            else
            {
                // PathType caster fallback.
                val = (DG.Tweening.PathType)thiz.objectCasters.GetCaster(typeof(DG.Tweening.PathType))(L, index, null);
            }
        }

        /// <summary>
        /// In-place update of a PathType userdata.
        /// </summary>
        public static void UpdateDGTweeningPathType(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.PathType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningPathType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.PathType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.PathType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// RotateMode type id, -1 until first push.
        /// </summary>
        static int DGTweeningRotateMode_TypeID = -1;
        /// <summary>
        /// RotateMode cache table ref.
        /// </summary>
        static int DGTweeningRotateMode_EnumRef = -1;
        /// <summary>
        /// Cached push for RotateMode.
        /// </summary>
        public static void PushDGTweeningRotateMode(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.RotateMode val)
        {
            if (DGTweeningRotateMode_TypeID == -1)
            {
				bool is_first;
                DGTweeningRotateMode_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.RotateMode), out is_first);

                if (DGTweeningRotateMode_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.RotateMode));
                    DGTweeningRotateMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A hit leaves the cached userdata pushed.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningRotateMode_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningRotateMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.RotateMode), val));
            }
            // Stores the new userdata under (int)val and restores the stack to [u].
            LuaDLL.Lua.lua_getref(L, DGTweeningRotateMode_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a RotateMode from a matching userdata or through the caster.
        /// </summary>
        public static void GetDGTweeningRotateMode(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.RotateMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningRotateMode_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.RotateMode)));
                    }
                    val = (DG.Tweening.RotateMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.RotateMode)));
                }
            }
            else
            {
                // Unboxes the RotateMode caster's result.
                val = (DG.Tweening.RotateMode)thiz.objectCasters.GetCaster(typeof(DG.Tweening.RotateMode))(L, index, null);
            }
        }

        /// <summary>
        /// Rewrites a RotateMode userdata in place.
        /// </summary>
        public static void UpdateDGTweeningRotateMode(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.RotateMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningRotateMode_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.RotateMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.RotateMode)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// ScrambleMode type id, lazily fetched.
        /// </summary>
        static int DGTweeningScrambleMode_TypeID = -1;
        /// <summary>
        /// ScrambleMode cache table ref.
        /// </summary>
        static int DGTweeningScrambleMode_EnumRef = -1;
        /// <summary>
        /// Cached push for ScrambleMode.
        /// </summary>
        public static void PushDGTweeningScrambleMode(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.ScrambleMode val)
        {
            if (DGTweeningScrambleMode_TypeID == -1)
            {
				bool is_first;
                DGTweeningScrambleMode_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.ScrambleMode), out is_first);

                if (DGTweeningScrambleMode_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.ScrambleMode));
                    DGTweeningScrambleMode_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache hit check.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningScrambleMode_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningScrambleMode_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.ScrambleMode), val));
            }
            // Cache store for the fresh ScrambleMode userdata.
            LuaDLL.Lua.lua_getref(L, DGTweeningScrambleMode_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a ScrambleMode from a matching userdata or via the caster.
        /// </summary>
        public static void GetDGTweeningScrambleMode(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.ScrambleMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningScrambleMode_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.ScrambleMode)));
                    }
                    val = (DG.Tweening.ScrambleMode)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.ScrambleMode)));
                }
            }
            else
            {
                // Caster path for non-userdata values.
                val = (DG.Tweening.ScrambleMode)thiz.objectCasters.GetCaster(typeof(DG.Tweening.ScrambleMode))(L, index, null);
            }
        }

        /// <summary>
        /// In-place update of a ScrambleMode userdata.
        /// </summary>
        public static void UpdateDGTweeningScrambleMode(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.ScrambleMode val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningScrambleMode_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.ScrambleMode), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.ScrambleMode)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// TweenType type id, -1 until first push.
        /// </summary>
        static int DGTweeningTweenType_TypeID = -1;
        /// <summary>
        /// TweenType cache table ref.
        /// </summary>
        static int DGTweeningTweenType_EnumRef = -1;
        /// <summary>
        /// Cached push for TweenType.
        /// </summary>
        public static void PushDGTweeningTweenType(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.TweenType val)
        {
            if (DGTweeningTweenType_TypeID == -1)
            {
				bool is_first;
                DGTweeningTweenType_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.TweenType), out is_first);

                if (DGTweeningTweenType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.TweenType));
                    DGTweeningTweenType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Returns on a cache hit.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningTweenType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningTweenType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.TweenType), val));
            }
            // Records the new TweenType userdata in the cache.
            LuaDLL.Lua.lua_getref(L, DGTweeningTweenType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a TweenType from a matching userdata or through the caster.
        /// </summary>
        public static void GetDGTweeningTweenType(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.TweenType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningTweenType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.TweenType)));
                    }
                    val = (DG.Tweening.TweenType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.TweenType)));
                }
            }
            else
            {
                // TweenType caster fallback with unboxing.
                val = (DG.Tweening.TweenType)thiz.objectCasters.GetCaster(typeof(DG.Tweening.TweenType))(L, index, null);
            }
        }

        /// <summary>
        /// Overwrites a TweenType userdata's int in place.
        /// </summary>
        public static void UpdateDGTweeningTweenType(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.TweenType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningTweenType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.TweenType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.TweenType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// UpdateType type id, fetched on first push.
        /// </summary>
        static int DGTweeningUpdateType_TypeID = -1;
        /// <summary>
        /// UpdateType cache table ref.
        /// </summary>
        static int DGTweeningUpdateType_EnumRef = -1;
        /// <summary>
        /// Cached push for UpdateType.
        /// </summary>
        public static void PushDGTweeningUpdateType(this ObjectTranslator thiz, RealStatePtr L, DG.Tweening.UpdateType val)
        {
            if (DGTweeningUpdateType_TypeID == -1)
            {
				bool is_first;
                DGTweeningUpdateType_TypeID = thiz.getTypeId(L, typeof(DG.Tweening.UpdateType), out is_first);

                if (DGTweeningUpdateType_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(DG.Tweening.UpdateType));
                    DGTweeningUpdateType_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // Cache lookup by (int)val.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, DGTweeningUpdateType_EnumRef) == 1)
            {
                return ;
            }
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, DGTweeningUpdateType_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(DG.Tweening.UpdateType), val));
            }
            // Cache store, leaving the new userdata alone on top.
            LuaDLL.Lua.lua_getref(L, DGTweeningUpdateType_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets an UpdateType from a matching userdata or via the caster.
        /// </summary>
        public static void GetDGTweeningUpdateType(this ObjectTranslator thiz, RealStatePtr L, int index, out DG.Tweening.UpdateType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningUpdateType_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(DG.Tweening.UpdateType)));
                    }
                    val = (DG.Tweening.UpdateType)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.UpdateType)));
                }
            }
            else
            {
                // The caster's result is unboxed to UpdateType.
                val = (DG.Tweening.UpdateType)thiz.objectCasters.GetCaster(typeof(DG.Tweening.UpdateType))(L, index, null);
            }
        }

        /// <summary>
        /// In-place rewrite of an UpdateType userdata.
        /// </summary>
        public static void UpdateDGTweeningUpdateType(this ObjectTranslator thiz, RealStatePtr L, int index, DG.Tweening.UpdateType val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == DGTweeningUpdateType_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(DG.Tweening.UpdateType), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(DG.Tweening.UpdateType)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// CurvyClamping type id, -1 until first push.
        /// </summary>
        static int FluffyUnderwareCurvyCurvyClamping_TypeID = -1;
        /// <summary>
        /// CurvyClamping cache table ref, reset by Init with the id.
        /// </summary>
        static int FluffyUnderwareCurvyCurvyClamping_EnumRef = -1;
        /// <summary>
        /// Cached push for CurvyClamping. A cache hit returns the stored userdata, and a miss
        /// allocates 4 bytes and caches them.
        /// </summary>
        public static void PushFluffyUnderwareCurvyCurvyClamping(this ObjectTranslator thiz, RealStatePtr L, FluffyUnderware.Curvy.CurvyClamping val)
        {
            if (FluffyUnderwareCurvyCurvyClamping_TypeID == -1)
            {
				bool is_first;
                FluffyUnderwareCurvyCurvyClamping_TypeID = thiz.getTypeId(L, typeof(FluffyUnderware.Curvy.CurvyClamping), out is_first);

                if (FluffyUnderwareCurvyCurvyClamping_EnumRef == -1)
                {
                    Utils.LoadCSTable(L, typeof(FluffyUnderware.Curvy.CurvyClamping));
                    FluffyUnderwareCurvyCurvyClamping_EnumRef = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
                }
            }
            // A result of 1 means the cached userdata is already pushed.
            if (LuaDLL.Lua.xlua_tryget_cachedud(L, (int)val, FluffyUnderwareCurvyCurvyClamping_EnumRef) == 1)
            {
                return ;
            }
            // Packs (int)val into a new 4-byte userdata tagged with CurvyClamping's id.
            if (!CopyByValue_Gen.Pack(LuaDLL.Lua.xlua_pushstruct(L, 4, FluffyUnderwareCurvyCurvyClamping_TypeID), 0, (int)val))
            {
                throw new Exception(string.Format("pack fail fail for {0} ,value={1}", typeof(FluffyUnderware.Curvy.CurvyClamping), val));
            }
            // The stack goes [u] to [u, t] to [u, t, u] to [u, t] to [u], with t[(int)val] now
            // holding u.
            LuaDLL.Lua.lua_getref(L, FluffyUnderwareCurvyCurvyClamping_EnumRef);
            LuaDLL.Lua.lua_pushvalue(L, -2);
            LuaDLL.Lua.xlua_rawseti(L, -2, (int)val);
            LuaDLL.Lua.lua_pop(L, 1);
        }

        /// <summary>
        /// Gets a CurvyClamping from a matching userdata or through the caster.
        /// </summary>
        public static void GetFluffyUnderwareCurvyCurvyClamping(this ObjectTranslator thiz, RealStatePtr L, int index, out FluffyUnderware.Curvy.CurvyClamping val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
			    if (LuaDLL.Lua.xlua_gettypeid(L, index) == FluffyUnderwareCurvyCurvyClamping_TypeID)
                {
                    int ival;
                    if (!CopyByValue_Gen.UnPack(LuaDLL.Lua.lua_touserdata(L, index), 0, out ival))
                    {
                        throw new Exception(string.Format("unpack fail for {0}", typeof(FluffyUnderware.Curvy.CurvyClamping)));
                    }
                    // The int read from the block is cast to the enum as is.
                    val = (FluffyUnderware.Curvy.CurvyClamping)ival;
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FluffyUnderware.Curvy.CurvyClamping)));
                }
            }
            else
            {
                // Non-userdata values are converted by the CurvyClamping caster and unboxed.
                val = (FluffyUnderware.Curvy.CurvyClamping)thiz.objectCasters.GetCaster(typeof(FluffyUnderware.Curvy.CurvyClamping))(L, index, null);
            }
        }

        /// <summary>
        /// Writes (int)val into an existing CurvyClamping userdata. Other Lua types throw.
        /// </summary>
        public static void UpdateFluffyUnderwareCurvyCurvyClamping(this ObjectTranslator thiz, RealStatePtr L, int index, FluffyUnderware.Curvy.CurvyClamping val)
        {
            if (LuaTypes.LUA_TUSERDATA == LuaDLL.Lua.lua_type(L, index))
            {
                if (LuaDLL.Lua.xlua_gettypeid(L, index) == FluffyUnderwareCurvyCurvyClamping_TypeID)
                {
                    if (!CopyByValue_Gen.Pack(LuaDLL.Lua.lua_touserdata(L, index), 0, (int)val))
                    {
                        throw new Exception(string.Format("pack fail for {0} ,value={1}", typeof(FluffyUnderware.Curvy.CurvyClamping), val));
                    }
                }
                else
                {
                    throw new Exception(string.Format("invalid userdata for {0}", typeof(FluffyUnderware.Curvy.CurvyClamping)));
                }
            }
            else
            {
                throw new Exception("try to update a data with lua type:" + LuaDLL.Lua.lua_type(L, index));
            }
        }

        /// <summary>
        /// Registers every Push, Get and Update above with the translator of a new environment, so
        /// each push and get of these types goes through them. An enum's cached table is a
        /// registry ref of one state, so its ids start again with each environment.
        /// </summary>
        public static void Init(LuaEnv luaenv, ObjectTranslator translator)
        {
            // Setting an EnumRef to -1 makes the next push call LoadCSTable and luaL_ref again for
            // the new state, since a registry ref from an earlier state names nothing in this one.
            // The paired TypeID is cleared too, because the table reload is nested inside the id
            // check and runs only when the id is -1.
            UnityEngineVideoVideoAudioOutputMode_TypeID = -1;
            UnityEngineVideoVideoAudioOutputMode_EnumRef = -1;
            FairyGUIRelationType_TypeID = -1;
            FairyGUIRelationType_EnumRef = -1;
            FairyGUIEaseType_TypeID = -1;
            FairyGUIEaseType_EnumRef = -1;
            FairyGUIHitTestMode_TypeID = -1;
            FairyGUIHitTestMode_EnumRef = -1;
            FairyGUIAlignType_TypeID = -1;
            FairyGUIAlignType_EnumRef = -1;
            FairyGUIVertAlignType_TypeID = -1;
            FairyGUIVertAlignType_EnumRef = -1;
            FairyGUITweenPropType_TypeID = -1;
            FairyGUITweenPropType_EnumRef = -1;
            FairyGUIUIConfigConfigKey_TypeID = -1;
            FairyGUIUIConfigConfigKey_EnumRef = -1;
            FairyGUIGPathPointCurveType_TypeID = -1;
            FairyGUIGPathPointCurveType_EnumRef = -1;
            FairyGUIBlendMode_TypeID = -1;
            FairyGUIBlendMode_EnumRef = -1;
            DGTweeningAutoPlay_TypeID = -1;
            DGTweeningAutoPlay_EnumRef = -1;
            DGTweeningAxisConstraint_TypeID = -1;
            DGTweeningAxisConstraint_EnumRef = -1;
            DGTweeningEase_TypeID = -1;
            DGTweeningEase_EnumRef = -1;
            DGTweeningLogBehaviour_TypeID = -1;
            DGTweeningLogBehaviour_EnumRef = -1;
            DGTweeningLoopType_TypeID = -1;
            DGTweeningLoopType_EnumRef = -1;
            DGTweeningPathMode_TypeID = -1;
            DGTweeningPathMode_EnumRef = -1;
            DGTweeningPathType_TypeID = -1;
            DGTweeningPathType_EnumRef = -1;
            DGTweeningRotateMode_TypeID = -1;
            DGTweeningRotateMode_EnumRef = -1;
            DGTweeningScrambleMode_TypeID = -1;
            DGTweeningScrambleMode_EnumRef = -1;
            DGTweeningTweenType_TypeID = -1;
            DGTweeningTweenType_EnumRef = -1;
            DGTweeningUpdateType_TypeID = -1;
            DGTweeningUpdateType_EnumRef = -1;
            FluffyUnderwareCurvyCurvyClamping_TypeID = -1;
            FluffyUnderwareCurvyCurvyClamping_EnumRef = -1;

            // Each call gives the translator the three delegates for one type. Using
            // translator.PushX binds the extension method to this translator instance, and the
            // generic argument names the type the delegates handle.
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Vector2>(translator.PushUnityEngineVector2, translator.GetUnityEngineVector2, translator.UpdateUnityEngineVector2);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Vector3>(translator.PushUnityEngineVector3, translator.GetUnityEngineVector3, translator.UpdateUnityEngineVector3);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Vector4>(translator.PushUnityEngineVector4, translator.GetUnityEngineVector4, translator.UpdateUnityEngineVector4);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Color>(translator.PushUnityEngineColor, translator.GetUnityEngineColor, translator.UpdateUnityEngineColor);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Quaternion>(translator.PushUnityEngineQuaternion, translator.GetUnityEngineQuaternion, translator.UpdateUnityEngineQuaternion);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Ray>(translator.PushUnityEngineRay, translator.GetUnityEngineRay, translator.UpdateUnityEngineRay);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Bounds>(translator.PushUnityEngineBounds, translator.GetUnityEngineBounds, translator.UpdateUnityEngineBounds);
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Ray2D>(translator.PushUnityEngineRay2D, translator.GetUnityEngineRay2D, translator.UpdateUnityEngineRay2D);
            // From here on the registered types are enums, whose pushes go through the value
            // caches reset above.
            translator.RegisterPushAndGetAndUpdate<UnityEngine.Video.VideoAudioOutputMode>(translator.PushUnityEngineVideoVideoAudioOutputMode, translator.GetUnityEngineVideoVideoAudioOutputMode, translator.UpdateUnityEngineVideoVideoAudioOutputMode);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.RelationType>(translator.PushFairyGUIRelationType, translator.GetFairyGUIRelationType, translator.UpdateFairyGUIRelationType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.EaseType>(translator.PushFairyGUIEaseType, translator.GetFairyGUIEaseType, translator.UpdateFairyGUIEaseType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.HitTestMode>(translator.PushFairyGUIHitTestMode, translator.GetFairyGUIHitTestMode, translator.UpdateFairyGUIHitTestMode);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.AlignType>(translator.PushFairyGUIAlignType, translator.GetFairyGUIAlignType, translator.UpdateFairyGUIAlignType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.VertAlignType>(translator.PushFairyGUIVertAlignType, translator.GetFairyGUIVertAlignType, translator.UpdateFairyGUIVertAlignType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.TweenPropType>(translator.PushFairyGUITweenPropType, translator.GetFairyGUITweenPropType, translator.UpdateFairyGUITweenPropType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.UIConfig.ConfigKey>(translator.PushFairyGUIUIConfigConfigKey, translator.GetFairyGUIUIConfigConfigKey, translator.UpdateFairyGUIUIConfigConfigKey);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.GPathPoint.CurveType>(translator.PushFairyGUIGPathPointCurveType, translator.GetFairyGUIGPathPointCurveType, translator.UpdateFairyGUIGPathPointCurveType);
            translator.RegisterPushAndGetAndUpdate<FairyGUI.BlendMode>(translator.PushFairyGUIBlendMode, translator.GetFairyGUIBlendMode, translator.UpdateFairyGUIBlendMode);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.AutoPlay>(translator.PushDGTweeningAutoPlay, translator.GetDGTweeningAutoPlay, translator.UpdateDGTweeningAutoPlay);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.AxisConstraint>(translator.PushDGTweeningAxisConstraint, translator.GetDGTweeningAxisConstraint, translator.UpdateDGTweeningAxisConstraint);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.Ease>(translator.PushDGTweeningEase, translator.GetDGTweeningEase, translator.UpdateDGTweeningEase);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.LogBehaviour>(translator.PushDGTweeningLogBehaviour, translator.GetDGTweeningLogBehaviour, translator.UpdateDGTweeningLogBehaviour);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.LoopType>(translator.PushDGTweeningLoopType, translator.GetDGTweeningLoopType, translator.UpdateDGTweeningLoopType);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.PathMode>(translator.PushDGTweeningPathMode, translator.GetDGTweeningPathMode, translator.UpdateDGTweeningPathMode);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.PathType>(translator.PushDGTweeningPathType, translator.GetDGTweeningPathType, translator.UpdateDGTweeningPathType);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.RotateMode>(translator.PushDGTweeningRotateMode, translator.GetDGTweeningRotateMode, translator.UpdateDGTweeningRotateMode);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.ScrambleMode>(translator.PushDGTweeningScrambleMode, translator.GetDGTweeningScrambleMode, translator.UpdateDGTweeningScrambleMode);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.TweenType>(translator.PushDGTweeningTweenType, translator.GetDGTweeningTweenType, translator.UpdateDGTweeningTweenType);
            translator.RegisterPushAndGetAndUpdate<DG.Tweening.UpdateType>(translator.PushDGTweeningUpdateType, translator.GetDGTweeningUpdateType, translator.UpdateDGTweeningUpdateType);
            // CurvyClamping is registered last. Its fields were reset at the top of Init, like
            // those of the other enums.
            translator.RegisterPushAndGetAndUpdate<FluffyUnderware.Curvy.CurvyClamping>(translator.PushFluffyUnderwareCurvyCurvyClamping, translator.GetFluffyUnderwareCurvyCurvyClamping, translator.UpdateFluffyUnderwareCurvyCurvyClamping);
        }

	}
}
