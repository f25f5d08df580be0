namespace Palladium.Entities
{
    /// <summary>
    /// Represents the entity of InvNumConv
    /// </summary>
    public class InvNumConvEntity : BaseEntity
    {
        #region Constructor

        public InvNumConvEntity()
        {

        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Get or set the input value for INVNUMCONV
        /// </summary>
        public string InvNumConv { get; set; }

        /// <summary>
        /// Get or set the input value for DESC
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// Get or set the input value for TYPE
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// Get or set the input value for ALLOWHYPHENS
        /// </summary>
        public bool AllowHyphens { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG1ENABLED
        /// </summary>
        public bool IsSeg1Enabled { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG1CHECKED
        /// </summary>
        public bool IsSeg1Checked { get; set; }

        /// <summary>
        /// Get or set the input value for SEG1NAME
        /// </summary>
        public string Seg1Name { get; set; }

        /// <summary>
        /// Get or set the input value for SEG1ATTRIBUTE
        /// </summary>
        public int Seg1Attribute { get; set; }

        /// <summary>
        /// Get or set the input value for SEG1PLACES
        /// </summary>
        public int Seg1Places { get; set; }

        /// <summary>
        /// Get or set the input value for SEG1TYPE
        /// </summary>
        public int Seg1Type { get; set; }

        /// <summary>
        /// Get or set the input value for SEG1STARTAT
        /// </summary>
        public string Seg1StartAt { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG2ENABLED
        /// </summary>
        public bool IsSeg2Enabled { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG2CHECKED
        /// </summary>
        public bool IsSeg2Checked { get; set; }

        /// <summary>
        /// Get or set the input value for SEG2NAME
        /// </summary>
        public string Seg2Name { get; set; }

        /// <summary>
        /// Get or set the input value for SEG2ATTRIBUTE
        /// </summary>
        public int Seg2Attribute { get; set; }

        /// <summary>
        /// Get or set the input value for SEG2PLACES
        /// </summary>
        public int Seg2Places { get; set; }

        /// <summary>
        /// Get or set the input value for SEG2TYPE
        /// </summary>
        public int Seg2Type { get; set; }

        /// <summary>
        /// Get or set the input value for SEG2STARTAT
        /// </summary>
        public string Seg2StartAt { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG3ENABLED
        /// </summary>
        public bool IsSeg3Enabled { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG3CHECKED
        /// </summary>
        public bool IsSeg3Checked { get; set; }

        /// <summary>
        /// Get or set the input value for SEG3NAME
        /// </summary>
        public string Seg3Name { get; set; }

        /// <summary>
        /// Get or set the input value for SEG3ATTRIBUTE
        /// </summary>
        public int Seg3Attribute { get; set; }

        /// <summary>
        /// Get or set the input value for SEG3PLACES
        /// </summary>
        public int Seg3Places { get; set; }

        /// <summary>
        /// Get or set the input value for SEG3TYPE
        /// </summary>
        public int Seg3Type { get; set; }

        /// <summary>
        /// Get or set the input value for SEG3STARTAT
        /// </summary>
        public string Seg3StartAt { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG4ENABLED
        /// </summary>
        public bool IsSeg4Enabled { get; set; }

        /// <summary>
        /// Get or set the input value for ISSEG4CHECKED
        /// </summary>
        public bool IsSeg4Checked { get; set; }

        /// <summary>
        /// Get or set the input value for SEG4NAME
        /// </summary>
        public string Seg4Name { get; set; }

        /// <summary>
        /// Get or set the input value for SEG4ATTRIBUTE
        /// </summary>
        public int Seg4Attribute { get; set; }

        /// <summary>
        /// Get or set the input value for SEG4PLACES
        /// </summary>
        public int Seg4Places { get; set; }

        /// <summary>
        /// Get or set the input value for SEG4TYPE
        /// </summary>
        public int Seg4Type { get; set; }

        /// <summary>
        /// Get or set the input value for SEG4STARTAT
        /// </summary>
        public string Seg4StartAt { get; set; }

        /// <summary>
        /// Get or set the input value for INACTIVE
        /// </summary>
        public bool IsInactive { get; set; }

        /// <summary>
        /// Get or set the input value for ISDEFAULT
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Get or set the input value for NumberType
        /// </summary>
        public int NumberType { get; set; }
        #endregion Properties

        #region Display Extender Props
        /// <summary>
        /// Text for display only; it is not read from or written to the scheme fields above.
        /// </summary>
        public string DisplayText { get; set; }
        #endregion
    }
}
