using System;
using System.Collections.Generic;
using XGSLabData.db;
using XGSLabGlobals.Enums;

namespace A
{
	public class UEN : YIN
	{
		private bool echoDebug = true;
		private bool active = true;
		private bool failed;
		private List<CheckWarning> warnings = new List<CheckWarning>();
		private List<ProjectCheckError> errors = new List<ProjectCheckError>();
		private List<MessageEntry> messages = new List<MessageEntry>();
		
		public UEN(IApplication project) : base(project)
		{
		}

		private void AddDebugMessage(string message)
		{
			Messages.Add(new MessageEntry(MessageKind.SOURCE, HFX.TF, message));
			// The message is always kept in Messages; EchoDebug only controls the extra output.
			if (EchoDebug)
			{
				VL.NN(message);
			}
		}
        
		public event EventHandler Updated;
		
		public bool EchoDebug
		{
			get { return this.echoDebug;}
			set { this.echoDebug = value;}
		}
		public bool Active
		{
			get { return this.active;}
			set { this.active = value;}
		}
		public List<CheckWarning> Warnings
		{
			get { return this.warnings;}
			set { this.warnings = value;}
		}
		public List<ProjectCheckError> Errors
		{
			get { return this.errors;}
			set { this.errors = value;}
		}
		public List<MessageEntry> Messages
		{
			get { return this.messages;}
			set { this.messages = value;}
		}
		public bool Failed
		{
			get { return this.failed; }
		}
		
		/// <summary>
		/// Clears all collected output and the failed flag so a new step starts empty.
		/// </summary>
		public void Reset()
		{
            this.Messages.Clear();
			this.Errors.Clear();
			this.Warnings.Clear();
			this.failed = false;
		}

		public void Prepare()
		{
			// Marks the calculation unsaved before any settings may be reloaded.
			ffh.Calc.CalcSaved = false;
			ProjectVariable vDescProgetto = YB.krx(ffh);
			// Default settings load only when all six reference coordinates are exactly zero; any
			// nonzero one keeps the project's own values.
			if (vDescProgetto.ly_vv_x1 == 0.0 && vDescProgetto.ly_vv_y1 == 0.0)
			{
				if (vDescProgetto.ly_vv_z2 == 0.0)
				{
					// Repeats the z2 test above, so this level never filters further.
					if (vDescProgetto.ly_vv_z2 == 0.0)
					{
						if (vDescProgetto.ly_vv_x2 == 0.0 && vDescProgetto.ly_vv_y2 == 0.0)
						{
							if (vDescProgetto.ly_vv_z1 == 0.0)
							{
								// The reloaded settings go into the local variable only, which is
								// not read again after this.
								vDescProgetto = BVN.kwt(ffh);
                                base.XN();
							}
						}
					}
				}
			}


		}

		// The members the main window's nets check (A/MainWindow.ModelCheck, MainWindow.cs) reads.
		/// <summary>Whether the check's messages are shown as well as kept: EchoDebug (the window sets it to !silent).</summary>
		public new bool XN
		{
			get { return EchoDebug; }
			set { EchoDebug = value; }
		}

		/// <summary>Whether the model may go on after the check: it did not fail.</summary>
		public bool FN
		{
			get { return !Failed; }
		}

		/// <summary>The check's second outcome, set by the check: the window builds the equations while it is clear and marks the computation done when it is set.</summary>
		public bool JN { get; set; }

		/// <summary>Whether the project runs from a batch file (no sample info is filled in then).</summary>
		public bool BatchFile { get; set; }

		/// <summary>Whether the study page fills in the sample info (kuk) when it opens.</summary>
		public bool FillSampleInfo { get; set; }

		/// <summary>Runs the nets check; true when the network passed.</summary>
		public bool EN()
		{
			// The rules the NETS check applies are in no file.
			throw new NotSupportedException();
		}
	}
}
