/*
 * Keeps one key–value pair per row for a project, with Key, Value and Type all stored as strings;
 * nothing here converts Value according to Type or checks that Key is unique.
 */
namespace XGSLabData.db
{
    public class ResultVariables : NotifyPropertyChangedBase
    {
        int _ID;
        int _IDProject;
        string _Key;
        string _Value;
        string _Type;

        public ResultVariables()
        {
        }
        public int ID { get => _ID; set => SetProperty(ref _ID, value); }

        public int IDProject { get => _IDProject; set { SetProperty(ref _IDProject, value); } }

        public string Key { get => _Key; set => SetProperty(ref _Key, value); }

        public string Value { get => _Value; set { SetProperty(ref _Value, value); } }

        public string Type { get => _Type; set { SetProperty(ref _Type, value); } }

    }
}
