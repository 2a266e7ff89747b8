/*
 * Moves Unity value types between C# and Lua in three ways. Each Pack writes a value's floats into
 * a native buffer at a byte offset, and each buffer UnPack reads them back from the same offset. A
 * table UnPack builds the value from the named fields of a Lua table. Compound types reuse the
 * Vector2 and Vector3 methods at shifted offsets. Every buffer method returns false at the first
 * native failure and skips the parts after it.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua
{
    /// <summary>
    /// Copies the value types that ObjectTranslator_Gen carries into and out of the byte block of
    /// their userdata (Pack, UnPack at an offset) and reads them from a Lua table of fields. The
    /// layout is the fields in order, 4 bytes each; a nested value follows the one before it.
    /// </summary>
    public static class CopyByValue_Gen
    {
        /// <summary>
        /// An enum is carried as its int value, 4 bytes at offset.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, int field)
        {
            return LuaAPI.xlua_pack_int(buff, offset, field);
        }

        /// <summary>
        /// Reads back the int that the Pack above wrote at the same offset; the result is the
        /// native call's success flag.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out int field)
        {
            return LuaAPI.xlua_unpack_int(buff, offset, out field);
        }

        /// <summary>
        /// Writes x and then y as two floats, 8 bytes in all from offset; the if and return only
        /// pass on the native success flag.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector2 field)
        {
            if(!LuaAPI.xlua_pack_float2(buff, offset, field.x, field.y))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// field must be assigned before any return because it is an out parameter. A failed read
        /// therefore leaves it at (0,0), since x and y are copied in only after success.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector2 field)
        {
            field = default(UnityEngine.Vector2);
            float x = default(float);
            float y = default(float);
            if(!LuaAPI.xlua_unpack_float2(buff, offset, out x, out y))
            {
                return false;
            }
            field.x = x;
            field.y = y;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Vector2 val)
        {
            // new Vector2() is (0,0), so a table {x = 3} yields (3, 0).
            val = new UnityEngine.Vector2();
            // top is the stack height before any field is pushed; each LoadField leaves its value
            // at top + 1, where Get reads it.
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            // The pop runs whether or not the field was found, so the stack is back at top before
            // the next LoadField. Without it, the next value would land at top + 2 while Get still
            // read top + 1.
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// A Vector3 takes 12 bytes: x, y and z at offset, offset + 4 and offset + 8.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector3 field)
        {
            if(!LuaAPI.xlua_pack_float3(buff, offset, field.x, field.y, field.z))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// As with Vector2, a failed read returns false with field left at (0,0,0).
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector3 field)
        {
            field = default(UnityEngine.Vector3);
            float x = default(float);
            float y = default(float);
            float z = default(float);
            if(!LuaAPI.xlua_unpack_float3(buff, offset, out x, out y, out z))
            {
                return false;
            }
            field.x = x;
            field.y = y;
            field.z = z;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Vector3 val)
        {
            // Fields are read in the order x, y, z, each popped before the next, so a table {y =
            // 2} gives (0, 2, 0).
            val = new UnityEngine.Vector3();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// A Vector4 takes 16 bytes, in x, y, z, w order.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Vector4 field)
        {
            if(!LuaAPI.xlua_pack_float4(buff, offset, field.x, field.y, field.z, field.w))
            {
                return false;
            }
            return true;
        }

        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Vector4 field)
        {
            field = default(UnityEngine.Vector4);
            float x = default(float);
            float y = default(float);
            float z = default(float);
            float w = default(float);
            if(!LuaAPI.xlua_unpack_float4(buff, offset, out x, out y, out z, out w))
            {
                return false;
            }
            field.x = x;
            field.y = y;
            field.z = z;
            field.w = w;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Vector4 val)
        {
            // Missing fields stay 0, so {x = 1, w = 1} gives (1, 0, 0, 1).
            val = new UnityEngine.Vector4();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// Color uses the same 16-byte layout of four floats as Vector4, in r, g, b, a order.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Color field)
        {
            if(!LuaAPI.xlua_pack_float4(buff, offset, field.r, field.g, field.b, field.a))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// On a false return field stays (0,0,0,0), because r, g, b and a are copied in only after
        /// the native read succeeds.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Color field)
        {
            field = default(UnityEngine.Color);
            float r = default(float);
            float g = default(float);
            float b = default(float);
            float a = default(float);
            if(!LuaAPI.xlua_unpack_float4(buff, offset, out r, out g, out b, out a))
            {
                return false;
            }
            field.r = r;
            field.g = g;
            field.b = b;
            field.a = a;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Color val)
        {
            // new Color() has alpha 0, so a table that gives only r, g and b, such as {r = 1, g =
            // 1, b = 1}, yields the fully transparent (1, 1, 1, 0).
            val = new UnityEngine.Color();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "r"))
            {
                translator.Get(L, top + 1, out val.r);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "g"))
            {
                translator.Get(L, top + 1, out val.g);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "b"))
            {
                translator.Get(L, top + 1, out val.b);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "a"))
            {
                translator.Get(L, top + 1, out val.a);
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// A Quaternion is stored as x, y, z, w, the same order as its fields.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Quaternion field)
        {
            if(!LuaAPI.xlua_pack_float4(buff, offset, field.x, field.y, field.z, field.w))
            {
                return false;
            }
            return true;
        }

        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Quaternion field)
        {
            field = default(UnityEngine.Quaternion);
            float x = default(float);
            float y = default(float);
            float z = default(float);
            float w = default(float);
            if(!LuaAPI.xlua_unpack_float4(buff, offset, out x, out y, out z, out w))
            {
                return false;
            }
            field.x = x;
            field.y = y;
            field.z = z;
            field.w = w;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Quaternion val)
        {
            // new Quaternion() is (0,0,0,0) and not the identity (0,0,0,1). A table with no w,
            // such as {x = 0}, therefore gives an all-zero quaternion.
            val = new UnityEngine.Quaternion();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "x"))
            {
                translator.Get(L, top + 1, out val.x);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "y"))
            {
                translator.Get(L, top + 1, out val.y);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "z"))
            {
                translator.Get(L, top + 1, out val.z);
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "w"))
            {
                translator.Get(L, top + 1, out val.w);
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// A Ray is two Vector3 blocks: origin at offset and direction at offset + 12, since three
        /// 4-byte floats take 12 bytes; 24 bytes in all. If origin fails, direction is not written.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Ray field)
        {
            if(!Pack(buff, offset, field.origin))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, field.direction))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// origin and direction pass through locals because Ray exposes them as properties, and a
        /// property cannot be passed as an out argument.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Ray field)
        {
            field = default(UnityEngine.Ray);
            UnityEngine.Vector3 origin = field.origin;
            if(!UnPack(buff, offset, out origin))
            {
                return false;
            }
            // origin is stored before direction is read. A failed direction read therefore returns
            // false with field holding the new origin and the default direction.
            field.origin = origin;
            UnityEngine.Vector3 direction = field.direction;
            if(!UnPack(buff, offset + 12, out direction))
            {
                return false;
            }
            // Unity's Ray normalizes a direction when it is set, so a buffer holding (0, 0, 2)
            // reads back as (0, 0, 1).
            field.direction = direction;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Ray val)
        {
            // new Ray() is the all-zero struct. A table that names only origin leaves direction at
            // zero, because its setter never runs.
            val = new UnityEngine.Ray();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "origin"))
            {
                // Get cannot fill the property directly, so it fills a local that is then assigned
                // back; the same pattern serves direction below.
                var origin = val.origin;
                translator.Get(L, top + 1, out origin);
                val.origin = origin;
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "direction"))
            {
                var direction = val.direction;
                translator.Get(L, top + 1, out direction);
                val.direction = direction;
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// Bounds stores center and then extents, each 12 bytes. extents is half the size, so a box
        /// of size (4,2,2) is stored with extents (2,1,1).
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Bounds field)
        {
            if(!Pack(buff, offset, field.center))
            {
                return false;
            }
            if(!Pack(buff, offset + 12, field.extents))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// As with Ray, a failed extents read returns false with center already set.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Bounds field)
        {
            field = default(UnityEngine.Bounds);
            UnityEngine.Vector3 center = field.center;
            if(!UnPack(buff, offset, out center))
            {
                return false;
            }
            field.center = center;
            UnityEngine.Vector3 extents = field.extents;
            if(!UnPack(buff, offset + 12, out extents))
            {
                return false;
            }
            field.extents = extents;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Bounds val)
        {
            // Only the keys center and extents are read. A table that gives size leaves extents at
            // zero.
            val = new UnityEngine.Bounds();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "center"))
            {
                var center = val.center;
                translator.Get(L, top + 1, out center);
                val.center = center;
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "extents"))
            {
                var extents = val.extents;
                translator.Get(L, top + 1, out extents);
                val.extents = extents;
            }
            LuaAPI.lua_pop(L, 1);
        }

        /// <summary>
        /// A Ray2D uses Vector2 blocks: origin at offset and direction at offset + 8, since two
        /// 4-byte floats take 8 bytes; 16 bytes in all.
        /// </summary>
        public static bool Pack(IntPtr buff, int offset, UnityEngine.Ray2D field)
        {
            if(!Pack(buff, offset, field.origin))
            {
                return false;
            }
            if(!Pack(buff, offset + 8, field.direction))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Follows the same order and partial-result rule as the Ray version, in 8-byte steps.
        /// </summary>
        public static bool UnPack(IntPtr buff, int offset, out UnityEngine.Ray2D field)
        {
            field = default(UnityEngine.Ray2D);
            UnityEngine.Vector2 origin = field.origin;
            if(!UnPack(buff, offset, out origin))
            {
                return false;
            }
            field.origin = origin;
            UnityEngine.Vector2 direction = field.direction;
            if(!UnPack(buff, offset + 8, out direction))
            {
                return false;
            }
            field.direction = direction;
            return true;
        }

        /// <summary>
        /// Fills val from the fields of the Lua table at idx; a field that is missing keeps its
        /// default.
        /// </summary>
        public static void UnPack(ObjectTranslator translator, RealStatePtr L, int idx, out UnityEngine.Ray2D val)
        {
            // Reads origin and then direction as Vector2 values through locals, as the Ray version
            // does, popping after each.
            val = new UnityEngine.Ray2D();
            int top = LuaAPI.lua_gettop(L);

            if (Utils.LoadField(L, idx, "origin"))
            {
                var origin = val.origin;
                translator.Get(L, top + 1, out origin);
                val.origin = origin;
            }
            LuaAPI.lua_pop(L, 1);

            if (Utils.LoadField(L, idx, "direction"))
            {
                var direction = val.direction;
                translator.Get(L, top + 1, out direction);
                val.direction = direction;
            }
            LuaAPI.lua_pop(L, 1);
        }
    }
}
