/*
 * Holds an int ID and a string Description, each stored through SetProperty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    /// <summary>
    /// Inside XGSLabData.db a bare Type names this class, not System.Type despite using System, so
    /// code there must write System.Type for the latter.
    /// </summary>
    public class Type : NotifyPropertyChangedBase
    {
        int _ID;
        string _Description;
        public Type()
        {
        }

        public int ID
        {
            get => _ID;
            set
            {
                SetProperty(ref _ID, value);
            }
        }

        public string Description
        {
            get => _Description;
            set
            {
                SetProperty(ref _Description, value);
            }
        }
    }
}
