/*
 * Start page of a wizard that lets the user choose between beginning a new measurement and
 * continuing a previous one, or cancelling. The constructor builds both follow-up pages up front
 * from the same repository and model reference. Pressing a choice button raises
 * NextControlRequestedEvent with the matching page, and the cancel button raises
 * CancelRequestedEvent.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic;
using Garvobex.TotalStation.Tools.PrismsCalibration.Logic.BoltecCabletecSimba;
using Garvobex.TotalStation.Tools.Common.Wizard;
using Garvobex.TotalStation.Tools.Properties;

using Atlas.Common.AcMath;

using Button = Garvobex.TotalStation.Tools.Common.Wizard.Button;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.UserControls.Simba
{
	public class StartMeasurementControl : UserControl, IControl
	{
		public StartMeasurementControl(IMeasurementModelRepository modelRepository, MeasurementModelReference modelReference)
		{
			// Both follow-up pages are created once here, so every press of a choice button hands
			// the wizard the same instance.
			_newMeasurementControl = new NewMeasurementControl(modelRepository, modelReference);
			_continuePreviousMeasurementControl = new ContinueMeasurementControl(modelRepository, modelReference);

			_newMeasurementButton = new Button(FireNewMeasurement, Resources.WIZARD_NEW_MEASURE, false, false);
			_continuePreviousMeasurementButton = new Button(FireContinuePreviousMeasurement, Resources.WIZARD_CONTINUE_MEASUREMENT, false, false);
			_cancelButton = new Button(FireCancel, Resources.WIZARD_CANCEL, false, true);

			InitializeComponent();
		}

		public void Initialize() { }

		public Control UIControl
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// Yields the three buttons lazily in a fixed order: new, continue, cancel. Every
		/// enumeration returns the same instances built in the constructor.
		/// </summary>
		public IEnumerable<Button> Buttons
		{
			get
			{
				yield return _newMeasurementButton;
				yield return _continuePreviousMeasurementButton;
				yield return _cancelButton;
			}
		}

		public event Action<IControl> NextControlRequestedEvent;
		public event Action CancelRequestedEvent;
		public event Action FinishedRequestedEvent;
		public event Action PreviousRequestedEvent;

		void FireNewMeasurement()
		{
			// The null check matters because with no subscriber the event is null, and invoking it
			// would throw a NullReferenceException.
			if (NextControlRequestedEvent != null)
				NextControlRequestedEvent(_newMeasurementControl);
		}

		void FireContinuePreviousMeasurement()
		{
			if (NextControlRequestedEvent != null)
				NextControlRequestedEvent(_continuePreviousMeasurementControl);
		}
		
		void FireCancel()
		{
			if (CancelRequestedEvent != null)
				CancelRequestedEvent();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, but the base call
			// runs in both cases.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			m_instruction = new Label();
			SuspendLayout();
			// 
			// m_instruction
			// 
			m_instruction.Location = new Point(4, 4);
			m_instruction.Name = "m_instruction";
			m_instruction.Size = new Size(412, 35);
			m_instruction.TabIndex = 0;
			m_instruction.Text = Resources.WIZARD_NEW_OR_CONTINUE_MEASURE;
			// 
			// StartMeasurementControl
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(m_instruction);
			Name = "StartMeasurementControl";
			Size = new Size(419, 44);
			ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private Label m_instruction;

		#endregion
		readonly Button _newMeasurementButton;
		readonly Button _continuePreviousMeasurementButton;
		readonly Button _cancelButton;
		readonly IControl _newMeasurementControl;
		readonly IControl _continuePreviousMeasurementControl;
	}
}
