/*
 * Holds one configurable field definition and derives a numeric Id from its Field text. Each
 * setter stores the value and then calls OnPropertyChanged with the property's name. ListItems
 * makes no such call, and Id is read-only and recomputed on every read.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class OptLineFieldEntity:BaseEntity
    {
        public OptLineFieldEntity()
        {

        }

        int _Module { get; set; }
        public int Module { get { return _Module; } set { _Module = value; OnPropertyChanged("Module"); } }

        string _Field { get; set; }
        public string Field { get { return _Field; } set { _Field = value; OnPropertyChanged("Field"); } }

        string _Caption { get; set; }
        public string Caption { get { return _Caption; } set { _Caption = value; OnPropertyChanged("Caption"); } }

        bool _Mandatory { get; set; }
        public bool Mandatory { get { return _Mandatory; } set { _Mandatory = value; OnPropertyChanged("Mandatory"); } }

        int _Type { get; set; }
        public int Type { get { return _Type; } set { _Type = value; OnPropertyChanged("Type"); } }

        int _Id { get; set; }
        public int Id 
        { 
            get 
            {
                if (Module == 4)
                {
                    if (!string.IsNullOrWhiteSpace(Field))
                    {
                        string[] arr = Field.Split(' ');
                        if (arr != null && arr.Length >= 2)
                        {
                            if (!String.IsNullOrWhiteSpace(arr[1]))
                                return Convert.ToInt32(arr[1]);
                        }
                    }
                }
                return 0; 
            } 
        }

        string _DisplayValue { get; set; }
        public string DisplayValue { get { return _DisplayValue; } set { _DisplayValue = value; OnPropertyChanged("DisplayValue"); } }

        public List<string> ListItems { get; set; }
    }
}
