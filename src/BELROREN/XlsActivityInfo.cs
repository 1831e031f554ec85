/*
 * Protobuf message holding a list of ActivityInfo records, in which the constructor, the datas
 * getter and the extension lookup each hand off to a static hotfix delegate when one is set,
 * passing along the instance's Lua table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using XLua;

namespace BELROREN
{
	[global::ProtoBuf.ProtoContract(Name="XlsActivityInfo")]
	[Serializable]
	public class XlsActivityInfo : IExtensible
	{
		public XlsActivityInfo()
		{
			if (_c__Hotfix0_ctor != null)
			{
				// The returned table is the state that the getter and extension delegates receive
				// later; it stays null if no constructor delegate is set.
				__Hotfix_xluaStateTable = _c__Hotfix0_ctor(this);
			}
		}
		
		[ProtoBuf.ProtoMember(1, Name="datas", DataFormat=ProtoBuf.DataFormat.Default)]
		public List<ActivityInfo> datas
		{
			get
			{
				if (__Hotfix0_get_datas != null)
				{
					return __Hotfix0_get_datas(__Hotfix_xluaStateTable);
				}
				else
				{
					return this._datas;
				}
			}
		}

		/// <summary>
		/// Readonly with a get-only property, so the list object itself is never replaced, only its
		/// contents.
		/// </summary>
		readonly List<ActivityInfo> _datas = new List<ActivityInfo>();
		private IExtension extensionObject;
		private LuaTable __Hotfix_xluaStateTable;
		private static __Gen_Hotfix_Delegate50 _c__Hotfix0_ctor;
		private static __Gen_Hotfix_Delegate1197 __Hotfix0_get_datas;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing) 
		{ 
			if (__Hotfix0_GetExtensionObject != null)
			{
				return __Hotfix0_GetExtensionObject(__Hotfix_xluaStateTable, createIfMissing);
			}
			else
			{
				// Keeps the extension in extensionObject, so repeated calls on this instance share
				// one extension.
				return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			}
		}
		private static __Gen_Hotfix_Delegate1106 __Hotfix0_GetExtensionObject;
	}
}
