/*
 * Builds the rows of a step list for a calibration. On each CreateListViewItems call, a subclass
 * adds one row per measure state through CreateItem. The base then numbers the rows from 1 in list
 * order, marks earlier states as done with image 0, and paints the current state's row white on
 * black. Each row carries its state in Tag and, as text, the state name looked up in the shared
 * StateInfoCollection.
 */
using Atlas.Common.AcMath;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Garvobex.TotalStation.Tools.PrismsCalibration.Logic.Generic
{
    public abstract class ListViewItemCreatorBase<TMeasureData> : IListViewItemCreator
    {
        private readonly StateInfoCollection _measureStateInfos;
        protected TMeasureData _measureData;
        protected List<ListViewItem> _listViewItems;

        protected abstract void OnCreateListViewItems();

        protected ListViewItemCreatorBase(StateInfoCollection measureStateInfos, IMeasureData measureData)
        {
            _measureStateInfos = measureStateInfos;
            // The cast throws when the passed measure data is not a TMeasureData.
            _measureData = (TMeasureData)measureData;
        }

        public List<ListViewItem> CreateListViewItems(int currentState)
        {
            // A fresh list is created on each call, so rows from an earlier call are never reused.
            _listViewItems = new List<ListViewItem>();

            OnCreateListViewItems();

            int stepNumber = 1;
            foreach (ListViewItem item in _listViewItems)
            {
                // Tag holds the boxed int that CreateBaseItem sets; a row added to the list
                // without it fails this cast.
                int measureState = (int)item.Tag;

                // Step numbers follow list order, not state values: rows for states 0, 2 and 5 get
                // steps 1, 2 and 3.
                SetItemStepNumber(item, stepNumber);
                stepNumber++;
                if (IsItemDone(measureState, currentState))
                {
                    SetItemIsDone(item);
                }

                // Marks the current state as current
                if (measureState == currentState)
                {
                    item.BackColor = Color.Black;
                    item.ForeColor = Color.White;
                }
            }

            return _listViewItems;
        }

        protected virtual bool IsItemDone(int measureState, int currentState)
        {
            // The default rule compares state numbers, so with current state 3 the rows for states
            // 0 to 2 count as done; subclasses may override it.
            return measureState < currentState;
        }

        private void SetItemStepNumber(ListViewItem item, int stepNumber)
        {
            // Index 1 is the empty subitem that CreateBaseItem adds first; index 0 is the row's
            // own text.
            item.SubItems[1].Text = stepNumber.ToString();
        }

        private void SetItemIsDone(ListViewItem item)
        {
            item.ImageIndex = 0;
        }

        protected ListViewItem CreateItem(int measureState, bool boldFont)
        {
            ListViewItem item = CreateBaseItem(measureState, boldFont);
            _listViewItems.Add(item);
            return item;
        }

        protected ListViewItem CreateItem(int measureState, bool boldFont, string result)
        {
            ListViewItem item = CreateBaseItem(measureState, boldFont);

            ListViewItem.ListViewSubItem resultSubItem = new ListViewItem.ListViewSubItem();
            resultSubItem.Text = result;
            item.SubItems.Add(resultSubItem);

            _listViewItems.Add(item);
            return item;
        }

        protected ListViewItem CreateItem(int measureState, bool boldFont, AcPoint coordinate)
        {
            ListViewItem item = CreateBaseItem(measureState, boldFont);

            ListViewItem.ListViewSubItem resultSubItem = new ListViewItem.ListViewSubItem();
            string resultText = GetResultText(coordinate);
            resultSubItem.Text = resultText;
            item.SubItems.Add(resultSubItem);

            _listViewItems.Add(item);
            return item;
        }

        private ListViewItem CreateBaseItem(int measureState, bool boldFont)
        {
            ListViewItem item = new ListViewItem { Tag = measureState };

            ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem();
            item.SubItems.Add(subitem);

            ListViewItem.ListViewSubItem stateNameSubItem = new ListViewItem.ListViewSubItem();
            // GetByState returns null for an unknown state, which makes this line throw.
            stateNameSubItem.Text = _measureStateInfos.GetByState(measureState).StateName;
            item.SubItems.Add(stateNameSubItem);

            if (boldFont)
            {
                SetBoldText(item);
            }
            return item;
        }

        private string GetResultText(AcPoint coordinate)
        {
            // A point at the origin yields empty text. Otherwise (1.23456, 0, -2) becomes (X :
            // 1.235, Y : 0.000, Z : -2.000), using the decimal separator of the current culture.
            if (Math.Abs(coordinate.Length) < double.Epsilon)
            {
                return "";
            }
            return string.Format("(X : {0}, Y : {1}, Z : {2})", coordinate.X.ToString("0.000"), coordinate.Y.ToString("0.000"), coordinate.Z.ToString("0.000"));
        }

        private void SetBoldText(ListViewItem item)
        {
            // A throwaway item supplies the default font family and size for the bold font.
            ListViewItem temp = new ListViewItem();
            item.Font = new Font(temp.Font.FontFamily, temp.Font.Size, FontStyle.Bold);
        }
    }
}
