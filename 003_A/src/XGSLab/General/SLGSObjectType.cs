using System;

namespace XGSLab.General
{
    /// <summary>
    /// Tipo de objeto que pide informacion, por ejemplo carga de barra, tipo de material, etc,...
    /// </summary>
    public class SLGSObjectType : EventArgs
    {
        public string mObjectType = "";
        public string mInfo = "";

        /// <summary>
        /// Both values are stored as given, so null is kept and the empty-string field defaults are
        /// replaced.
        /// </summary>
        public SLGSObjectType(string objectType, string info)
        {
            mObjectType = objectType;
            mInfo = info;
        }

        /// <summary>
        /// Properties read and write the same public fields, so changes through either path are
        /// seen by both.
        /// </summary>
        public string Info
        {
            get { return mInfo; }
            set { mInfo = value; }
        }

        public string ObjectType
        {
            get { return mObjectType; }
            set { mObjectType = value; }
        }

    }
}
