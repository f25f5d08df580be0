using System;

namespace Palladium.Entities
{
    /// <summary>
    /// FormDocsEntity entity class.
    /// </summary>
    public partial class FormDocsEntity : BaseEntity
    {
        /// <summary>
        ///  FormDocsEntity entity constructor.
        /// </summary>
        public FormDocsEntity()
        { }

        #region [ GlobalDoc ]


        /// <summary>
        /// Gets or sets GlobalDoc value.
        /// </summary>
        public bool GlobalDoc { get; set; }

        #endregion
        #region [ Name ]


        /// <summary>
        /// Gets or sets Name value.
        /// </summary>
        public string Name { get; set; }
        #endregion
        #region [ Type ]

        /// <summary>
        /// Gets or sets Type value.
        /// </summary>
        public PL_INV_SO_DocType Type { get; set; }
        #endregion

        #region [ DocDefault ]

        /// <summary>
        /// DocDefault is the only property in this class backed by a real field and raising change
        /// notification; the others are plain auto-properties with no notification.
        /// </summary>
        private bool _DocDefault;

        /// <summary>
        /// Gets or sets DocDefault value.
        /// </summary>
        public bool DocDefault
        {
            get
            {
                return _DocDefault;
            }
            set
            {

                // The change notification fires on every set, even when the value is unchanged.
                _DocDefault = value;
                OnPropertyChanged("DocDefault");
            }
        }
        #endregion

        #region [ Form ]

        /// <summary>
        /// Gets or sets Form value.
        /// </summary>
        public string Form { get; set; }
        #endregion
        #region [ Printer ]

        /// <summary>
        /// Gets or sets Printer value.
        /// </summary>
        public string Printer { get; set; }
        #endregion
        #region [ TypeDescription ]

        /// <summary>
        /// Gets or sets Type Description value.
        /// </summary>
        public string TypeDescription { get; set; }
        #endregion



    }
}
