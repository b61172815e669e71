using System;
using XGSLabGlobals.Enums;

namespace A
{
	public class SessionStatus
	{
		private XGSLabStatusEnum _value = XGSLabStatusEnum.None;

		public event EventHandler<StatusChangedEventArgs> OnStatusChange;

		public XGSLabStatusEnum Value
		{
			get
			{
				return _value;
			}
			set
			{
				// Assigning the current value again raises no event.
				if (_value != value)
				{
					// The old value is captured before the overwrite so handlers receive both
					// states.
					XGSLabStatusEnum xGSLabStatusEnum = _value;
					_value = value;
					// Copying the handler to a local avoids a race with unsubscription between the
					// null check and the call.
					EventHandler<StatusChangedEventArgs> eventHandler = OnStatusChange;
					if (eventHandler != null)
					{
						eventHandler(this, new StatusChangedEventArgs(xGSLabStatusEnum, value));
					}
				}
			}
		}

		/// <summary>The status under the names the XGSLab folders read and set it by.</summary>
		public XGSLabStatusEnum O
		{
			get { return Value; }
			set { Value = value; }
		}

		public XGSLabStatusEnum Status
		{
			get { return Value; }
			set { Value = value; }
		}

		public void SetChanged(XGSLabStatusEnum status)
		{
			Value = status;
		}
		/// <summary>The status under the names the project panel compares with its steps (StudySteps, StatusLevel).</summary>
		public XGSLabStatusEnum Step => Value;

		public XGSLabStatusEnum Data => Value;
		/// <summary>The status under the name the CAD import window reads and sets it by.</summary>
		public XGSLabStatusEnum Current
		{
			get { return Value; }
			set { Value = value; }
		}
	}
}
