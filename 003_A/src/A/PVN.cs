using System;
using XGSLabGlobals.Enums;

namespace A
{
	/// <summary>
	/// Carries the previous and new status of a status change; both values are fixed at
	/// construction.
	/// </summary>
	public class PVN : EventArgs
	{
		private readonly XGSLabStatusEnum _oldValue;

		private readonly XGSLabStatusEnum _newValue;

		public XGSLabStatusEnum OldValue => _oldValue;

		public XGSLabStatusEnum NewValue => _newValue;

		public PVN(XGSLabStatusEnum oldValue, XGSLabStatusEnum newValue)
		{
			this._oldValue = oldValue;
			this._newValue = newValue;
		}
	}
}
