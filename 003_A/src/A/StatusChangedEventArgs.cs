/*
 * Carries the status values from before and after a change, both fixed at construction, to
 * handlers of SessionStatus.OnStatusChange.
 */
using System;
using XGSLabGlobals.Enums;

namespace A
{
	public class StatusChangedEventArgs : EventArgs
	{
		private readonly XGSLabStatusEnum _oldValue;

		private readonly XGSLabStatusEnum _newValue;

		public XGSLabStatusEnum OldValue => _oldValue;

		public XGSLabStatusEnum NewValue => _newValue;

		public StatusChangedEventArgs(XGSLabStatusEnum oldValue, XGSLabStatusEnum newValue)
		{
			this._oldValue = oldValue;
			this._newValue = newValue;
		}
	}
}
