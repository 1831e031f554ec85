/*
 * A protobuf message with an integer ID and a prefab name, where every accessor and the extension
 * lookup first check a static XLua hotfix delegate and, when it is set, hand the call to Lua
 * instead of using the backing field. The constructor stores the Lua table returned by the
 * constructor hotfix, and the other delegates receive that table, which is null if no constructor
 * hotfix was set when the instance was built.
 */
using System;
using XLua;
using System.ComponentModel;
using ProtoBuf;

namespace BELROREN
{
    [Serializable, ProtoContract(Name = @"PersonalBoard")]
    public class PersonalBoard : IExtensible
    {
        public PersonalBoard()
        {
            // Starting at the declared default "" lets protobuf-net leave field 2 out when a new
            // instance is serialized.
            _prefabName = string.Empty;
            /*Lua Start*/
            if(_c__Hotfix0_ctor != null)
            {
                __Hotfix_xluaStateTable = _c__Hotfix0_ctor(this);
            }
            /*Lua End*/
        }

        private int _ID;
        /// <summary>
        /// protobuf-net skips ID when it equals 0; TwosComplement writes it as a plain varint, so
        /// negative values take ten bytes.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get
            {
                /*Lua Start*/
                if(__Hotfix0_get_ID != null)
                {
                    return __Hotfix0_get_ID(__Hotfix_xluaStateTable);
                }
                /*Lua End*/
                return _ID;
            }

            set
            {
                /*Lua Start*/
                if(__Hotfix0_set_ID != null)
                {
                    __Hotfix0_set_ID(__Hotfix_xluaStateTable, value);
                    // Returning here skips the field write, so _ID keeps its old value while the
                    // setter hotfix is active.
                    return;
                }
                /*Lua End*/
                _ID = value;
            }
        }

        private string _prefabName;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"prefabName", DataFormat = DataFormat.Default)]
        public string prefabName
        {
            get
            {
                /*Lua Start*/
                if(__Hotfix0_get_prefabName != null)
                {
                    return __Hotfix0_get_prefabName(__Hotfix_xluaStateTable);
                }
                /*Lua End*/
                return _prefabName;
            }

            set
            {
                /*Lua Start*/
                if(__Hotfix0_set_prefabName != null)
                {
                    __Hotfix0_set_prefabName(__Hotfix_xluaStateTable, value);
                    return;
                }
                /*Lua End*/
                _prefabName = value;
            }
        }

        /// <summary>
        /// Holds the unknown or extension data protobuf-net keeps for round trips;
        /// Extensible.GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /*Lua Start*/
        private XLua.LuaTable __Hotfix_xluaStateTable;
        /// <summary>
        /// These delegates are static, so they are shared by every instance; a null delegate means
        /// the C# body runs.
        /// </summary>
        private static XLua.__Gen_Hotfix_Delegate50 _c__Hotfix0_ctor;
        private static XLua.__Gen_Hotfix_Delegate81 __Hotfix0_get_ID;
        private static XLua.__Gen_Hotfix_Delegate102 __Hotfix0_set_ID;
        private static XLua.__Gen_Hotfix_Delegate51 __Hotfix0_get_prefabName;
        private static XLua.__Gen_Hotfix_Delegate54 __Hotfix0_set_prefabName;
        private static XLua.__Gen_Hotfix_Delegate1106 __Hotfix0_GetExtensionObject;
        /*Lua End*/
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            /*Lua Start*/
            if(__Hotfix0_GetExtensionObject != null)
            {
                return __Hotfix0_GetExtensionObject(__Hotfix_xluaStateTable, createIfMissing);
            }
            /*Lua End*/
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
