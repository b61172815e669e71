/*
 * Holds the data for one text box: an index, the cell side it belongs to, an anchor point, a
 * Rectangle, three coordinates, an orientation, the InVolViz flag, a title and its text lines. The
 * full constructor writes straight to the backing fields. Every property is a plain read-write
 * wrapper, and the parameterless constructor leaves each field at its default.
 */
using System;
using System.Drawing;
using XGSLabGlobals.Enums;

namespace ValvoZa.Classes.Support
{
    [Serializable]
    public class TextBoxDistrib
    {

        #region Properties

        private int miIdx;
        public int Idx
        {
            get
            {
                return miIdx;
            }
            set
            {
                miIdx = value;
            }
        }

        /// <summary>
        /// Kept as the name of a CellSide value rather than as the enum itself. Enum.ToString gives
        /// the member name, or the number as text if the value matches no named member.
        /// </summary>
        private string msInOut;
        public string InOut
        {
            get
            {
                return msInOut;
            }
            set
            {
                msInOut = value;
            }
        }

        /// <summary>
        /// Rectangle is a struct, so the value stored here is a copy, and changing the caller's
        /// rectangle afterwards does not change this one.
        /// </summary>
        private Rectangle mR;
        public Rectangle R
        {
            get
            {
                return mR;
            }
            set
            {
                mR = value;
            }
        }

        private A.LLX mPoint;
        public A.LLX Pt
        {
            get
            {
                return mPoint;
            }
            set
            {
                mPoint = value;
            }
        }

        private double mdX;
        public double X
        {
            get
            {
                return mdX;
            }
            set
            {
                mdX = value;
            }
        }

        private double mdY;
        public double Y
        {
            get
            {
                return mdY;
            }
            set
            {
                mdY = value;
            }
        }

        private double mdZ;
        public double Z
        {
            get
            {
                return mdZ;
            }
            set
            {
                mdZ = value;
            }
        }

        private OrientationTxtBox mOrientation;
        public OrientationTxtBox Orientation
        {
            get
            {
                return mOrientation;
            }
            set
            {
                mOrientation = value;
            }
        }

        private bool mbInVolViz;
        public bool InVolViz
        {
            get
            {
                return mbInVolViz;
            }
            set
            {
                mbInVolViz = value;
            }
        }

        private string msTitle;
        public string Title
        {
            get
            {
                return msTitle;
            }
            set
            {
                msTitle = value;
            }
        }

        /// <summary>
        /// The array is stored by reference, so edits to its elements by whoever passed it in show
        /// up here. Lines may also be null, since nothing checks it.
        /// </summary>
        private string[] msLines;
        public string[] Lines
        {
            get
            {
                return msLines;
            }
            set
            {
                msLines = value;
            }
        }
        #endregion

        public TextBoxDistrib()
        {

        }

        
        public TextBoxDistrib(int idx, CellSide InOut, A.LLX Pt, Rectangle R, double dX, double dY, double dZ, OrientationTxtBox Orientation, bool bInVolViz, string Title, string[] Lines)
        {
            miIdx = idx;
            msInOut = InOut.ToString();
            mPoint = Pt;
            mR = R;
            mdX = dX;
            mdY = dY;
            mdZ = dZ;
            mOrientation = Orientation;
            mbInVolViz = bInVolViz;
            msTitle = Title;
            msLines = Lines;
        }  
    }
}
