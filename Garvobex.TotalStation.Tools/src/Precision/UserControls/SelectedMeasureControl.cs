/*
 * Edit panel for the comment and rotation of a selected hole measure; the owner wires the exposed
 * apply and delete buttons and reads the values back.
 */
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Precision.UserControls
{
    public partial class SelectedMeasureControl : UserControl
    {
        public SelectedMeasureControl()
        {
            InitializeComponent();
            // Puts both text boxes 10 pixels right of the wider label and stretches the comment
            // box to the apply button's right edge.
            textBoxComment.Left = Math.Max(labelRotation.Right, labelComment.Right) + 10;
            textBoxComment.Width = buttonApply.Right - textBoxComment.Left;
            textBoxRotation.Left = textBoxComment.Left;
        }

        public Button ButtonApply => buttonApply;
        public Button DeleteMeasureButton => deleteMeasure;

        public string Comment
        {
            get => textBoxComment.Text;  
            set => textBoxComment.Text = value;
        }

        public void SetRotation(int? rotation)
        {
            textBoxRotation.Text = rotation.ToString();
        }

        public int? GetRotation()
        {
            var rotationAsString = textBoxRotation.Text.Trim();
            // Blank input gives null silently; non-integer input shows a message and also gives
            // null, so callers see the same value in both cases.
            if (rotationAsString != "")
            {
                if (int.TryParse(rotationAsString, out var rotation))
                {
                    return rotation;        
                }
                MessageBox.Show(Resources.ROTATION_MUST_BE_A_VALID_INTEGER + ".");
                return null;
            }
            return null;
        }

        public void Clear()
        {
            Comment = "";
            // A null rotation turns into empty text.
            SetRotation(null);
        }
    }
}
