/*
 * Holds an int ID, two ints Version1 and Build and a nullable DateVersion, each stored through
 * SetProperty.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace XGSLabData.db
{
    /// <summary>
    /// Within XGSLabData.db a bare Version means this class rather than System.Version.
    /// </summary>
    public class Version : NotifyPropertyChangedBase
    {
        int _ID;
        int _Version1;
        int _Build;
        DateTime? _DateVersion;
        public Version()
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

        /// <summary>
        /// C# forbids a member named like its enclosing class, so this int cannot be called
        /// Version.
        /// </summary>
        public int Version1
        {
            get => _Version1;
            set
            {
                SetProperty(ref _Version1, value);
            }
        }

        public int Build
        {
            get => _Build;
            set
            {
                SetProperty(ref _Build, value);
            }
        }

        /// <summary>
        /// DateVersion stays null until set, since DateTime? defaults to null.
        /// </summary>
        public DateTime? DateVersion
        {
            get => _DateVersion;
            set
            {
                SetProperty(ref _DateVersion, value);
            }
        }
    }
}
