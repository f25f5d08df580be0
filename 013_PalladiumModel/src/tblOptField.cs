/*
 * Maps one database table row through Entity Framework data annotations as a flat set of 280
 * properties: 140 strings and 140 booleans. Each string named strX has a boolean partner bitX with
 * the same suffix. The two halves of a pair usually sit in separate column ranges rather than side
 * by side. Every property is marked as a key, so the table's primary key is the whole row, ordered
 * by the Column Order values 0 through 279. The class holds no logic, so identity, lookup and
 * change tracking of a row all depend on the full set of values.
 */
namespace Palladium.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Plain entity made only of auto-properties, with no constructor. A new instance therefore
    /// starts with every string null and every bool false, and each of the 280 values must be
    /// assigned before the instance can be identified by its key. Because the key spans every
    /// property, two instances are the same entity only when all 280 values match; rows that differ
    /// in a single flag are distinct. Changing any property of a tracked instance changes its key,
    /// which Entity Framework does not accept on a tracked entity, so updating a setting means
    /// removing the row and adding a replacement.
    /// </summary>
    public class tblOptField
    {
        /// <summary>
        /// Order 0 makes this the first key component. The Column Order numbers, not the
        /// declaration order, fix each value's position in the composite key. Any call that takes
        /// key values positionally, such as DbSet.Find, must pass all 280 values in this numbered
        /// sequence. StringLength(20) limits the value to 20 characters for data-annotation
        /// validation, and it sizes the column when the schema is generated from the model.
        /// </summary>
        [Key, Column(Order = 0), StringLength(20)]
        public string strGL1 { get; set; }

        /// <summary>
        /// The GL strings occupy orders 0 to 5, and their partners bitGL1 to bitGL6 sit at 116 to
        /// 121. That offset of 116 between a string and its flag holds for every string from order
        /// 0 up to strDelDriver6 at order 115. For example, strGL2 at 1 pairs with bitGL2 at 117.
        /// </summary>
        [Key, Column(Order = 1), StringLength(20)]
        public string strGL2 { get; set; }

        [Key, Column(Order = 2), StringLength(20)]
        public string strGL3 { get; set; }

        [Key, Column(Order = 3), StringLength(20)]
        public string strGL4 { get; set; }

        [Key, Column(Order = 4), StringLength(20)]
        public string strGL5 { get; set; }

        [Key, Column(Order = 5), StringLength(20)]
        public string strGL6 { get; set; }

        /// <summary>
        /// Pay1 to Pay6 take orders 6 to 11, but Pay7 to Pay12 are declared much later at orders 48
        /// to 53. The numeric suffix therefore does not give the key position, so check the Order
        /// value before relying on where a value falls in the key.
        /// </summary>
        [Key, Column(Order = 6), StringLength(20)]
        public string strPay1 { get; set; }

        [Key, Column(Order = 7), StringLength(20)]
        public string strPay2 { get; set; }

        [Key, Column(Order = 8), StringLength(20)]
        public string strPay3 { get; set; }

        [Key, Column(Order = 9), StringLength(20)]
        public string strPay4 { get; set; }

        [Key, Column(Order = 10), StringLength(20)]
        public string strPay5 { get; set; }

        [Key, Column(Order = 11), StringLength(20)]
        public string strPay6 { get; set; }

        /// <summary>
        /// Rec1 to Rec6 take orders 12 to 17. The rest of the Rec group is spread over three later
        /// ranges: 54 to 59, 268 to 271 and 276 to 277, making eighteen Rec strings in all.
        /// </summary>
        [Key, Column(Order = 12), StringLength(20)]
        public string strRec1 { get; set; }

        [Key, Column(Order = 13), StringLength(20)]
        public string strRec2 { get; set; }

        [Key, Column(Order = 14), StringLength(20)]
        public string strRec3 { get; set; }

        [Key, Column(Order = 15), StringLength(20)]
        public string strRec4 { get; set; }

        [Key, Column(Order = 16), StringLength(20)]
        public string strRec5 { get; set; }

        [Key, Column(Order = 17), StringLength(20)]
        public string strRec6 { get; set; }

        /// <summary>
        /// Inv1 to Inv6 fill orders 18 to 23, and their flags sit at 134 to 139. No later block
        /// extends this group.
        /// </summary>
        [Key, Column(Order = 18), StringLength(20)]
        public string strInv1 { get; set; }

        [Key, Column(Order = 19), StringLength(20)]
        public string strInv2 { get; set; }

        [Key, Column(Order = 20), StringLength(20)]
        public string strInv3 { get; set; }

        [Key, Column(Order = 21), StringLength(20)]
        public string strInv4 { get; set; }

        [Key, Column(Order = 22), StringLength(20)]
        public string strInv5 { get; set; }

        [Key, Column(Order = 23), StringLength(20)]
        public string strInv6 { get; set; }

        /// <summary>
        /// PayDoc1 to PayDoc12 form one contiguous block at orders 24 to 35. Unlike Pay and Rec,
        /// this group is not split.
        /// </summary>
        [Key, Column(Order = 24), StringLength(20)]
        public string strPayDoc1 { get; set; }

        [Key, Column(Order = 25), StringLength(20)]
        public string strPayDoc2 { get; set; }

        [Key, Column(Order = 26), StringLength(20)]
        public string strPayDoc3 { get; set; }

        [Key, Column(Order = 27), StringLength(20)]
        public string strPayDoc4 { get; set; }

        [Key, Column(Order = 28), StringLength(20)]
        public string strPayDoc5 { get; set; }

        [Key, Column(Order = 29), StringLength(20)]
        public string strPayDoc6 { get; set; }

        [Key, Column(Order = 30), StringLength(20)]
        public string strPayDoc7 { get; set; }

        [Key, Column(Order = 31), StringLength(20)]
        public string strPayDoc8 { get; set; }

        [Key, Column(Order = 32), StringLength(20)]
        public string strPayDoc9 { get; set; }

        [Key, Column(Order = 33), StringLength(20)]
        public string strPayDoc10 { get; set; }

        [Key, Column(Order = 34), StringLength(20)]
        public string strPayDoc11 { get; set; }

        [Key, Column(Order = 35), StringLength(20)]
        public string strPayDoc12 { get; set; }

        /// <summary>
        /// RecDoc1 to RecDoc12 run at orders 36 to 47. RecDoc13 and RecDoc14 are appended much
        /// later at 96 and 97, after the Proj block.
        /// </summary>
        [Key, Column(Order = 36), StringLength(20)]
        public string strRecDoc1 { get; set; }

        [Key, Column(Order = 37), StringLength(20)]
        public string strRecDoc2 { get; set; }

        [Key, Column(Order = 38), StringLength(20)]
        public string strRecDoc3 { get; set; }

        [Key, Column(Order = 39), StringLength(20)]
        public string strRecDoc4 { get; set; }

        [Key, Column(Order = 40), StringLength(20)]
        public string strRecDoc5 { get; set; }

        [Key, Column(Order = 41), StringLength(20)]
        public string strRecDoc6 { get; set; }

        [Key, Column(Order = 42), StringLength(20)]
        public string strRecDoc7 { get; set; }

        [Key, Column(Order = 43), StringLength(20)]
        public string strRecDoc8 { get; set; }

        [Key, Column(Order = 44), StringLength(20)]
        public string strRecDoc9 { get; set; }

        [Key, Column(Order = 45), StringLength(20)]
        public string strRecDoc10 { get; set; }

        [Key, Column(Order = 46), StringLength(20)]
        public string strRecDoc11 { get; set; }

        [Key, Column(Order = 47), StringLength(20)]
        public string strRecDoc12 { get; set; }

        /// <summary>
        /// Second half of the Pay group. For example, strPay7 has Order 48, so it is the 49th value
        /// in the key, and its partner bitPay7 sits at 48 + 116 = 164.
        /// </summary>
        [Key, Column(Order = 48), StringLength(20)]
        public string strPay7 { get; set; }

        [Key, Column(Order = 49), StringLength(20)]
        public string strPay8 { get; set; }

        [Key, Column(Order = 50), StringLength(20)]
        public string strPay9 { get; set; }

        [Key, Column(Order = 51), StringLength(20)]
        public string strPay10 { get; set; }

        [Key, Column(Order = 52), StringLength(20)]
        public string strPay11 { get; set; }

        [Key, Column(Order = 53), StringLength(20)]
        public string strPay12 { get; set; }

        /// <summary>
        /// Rec7 to Rec12 take orders 54 to 59, and their flags follow the same offset at 170 to
        /// 175.
        /// </summary>
        [Key, Column(Order = 54), StringLength(20)]
        public string strRec7 { get; set; }

        [Key, Column(Order = 55), StringLength(20)]
        public string strRec8 { get; set; }

        [Key, Column(Order = 56), StringLength(20)]
        public string strRec9 { get; set; }

        [Key, Column(Order = 57), StringLength(20)]
        public string strRec10 { get; set; }

        [Key, Column(Order = 58), StringLength(20)]
        public string strRec11 { get; set; }

        [Key, Column(Order = 59), StringLength(20)]
        public string strRec12 { get; set; }

        /// <summary>
        /// PayLine1 to PayLine12 fill orders 60 to 71 contiguously, with flags at 176 to 187.
        /// </summary>
        [Key, Column(Order = 60), StringLength(20)]
        public string strPayLine1 { get; set; }

        [Key, Column(Order = 61), StringLength(20)]
        public string strPayLine2 { get; set; }

        [Key, Column(Order = 62), StringLength(20)]
        public string strPayLine3 { get; set; }

        [Key, Column(Order = 63), StringLength(20)]
        public string strPayLine4 { get; set; }

        [Key, Column(Order = 64), StringLength(20)]
        public string strPayLine5 { get; set; }

        [Key, Column(Order = 65), StringLength(20)]
        public string strPayLine6 { get; set; }

        [Key, Column(Order = 66), StringLength(20)]
        public string strPayLine7 { get; set; }

        [Key, Column(Order = 67), StringLength(20)]
        public string strPayLine8 { get; set; }

        [Key, Column(Order = 68), StringLength(20)]
        public string strPayLine9 { get; set; }

        [Key, Column(Order = 69), StringLength(20)]
        public string strPayLine10 { get; set; }

        [Key, Column(Order = 70), StringLength(20)]
        public string strPayLine11 { get; set; }

        [Key, Column(Order = 71), StringLength(20)]
        public string strPayLine12 { get; set; }

        /// <summary>
        /// RecLine1 to RecLine12 fill orders 72 to 83, with flags at 188 to 199.
        /// </summary>
        [Key, Column(Order = 72), StringLength(20)]
        public string strRecLine1 { get; set; }

        [Key, Column(Order = 73), StringLength(20)]
        public string strRecLine2 { get; set; }

        [Key, Column(Order = 74), StringLength(20)]
        public string strRecLine3 { get; set; }

        [Key, Column(Order = 75), StringLength(20)]
        public string strRecLine4 { get; set; }

        [Key, Column(Order = 76), StringLength(20)]
        public string strRecLine5 { get; set; }

        [Key, Column(Order = 77), StringLength(20)]
        public string strRecLine6 { get; set; }

        [Key, Column(Order = 78), StringLength(20)]
        public string strRecLine7 { get; set; }

        [Key, Column(Order = 79), StringLength(20)]
        public string strRecLine8 { get; set; }

        [Key, Column(Order = 80), StringLength(20)]
        public string strRecLine9 { get; set; }

        [Key, Column(Order = 81), StringLength(20)]
        public string strRecLine10 { get; set; }

        [Key, Column(Order = 82), StringLength(20)]
        public string strRecLine11 { get; set; }

        [Key, Column(Order = 83), StringLength(20)]
        public string strRecLine12 { get; set; }

        /// <summary>
        /// Proj1 to Proj12 fill orders 84 to 95, with flags at 200 to 211.
        /// </summary>
        [Key, Column(Order = 84), StringLength(20)]
        public string strProj1 { get; set; }

        [Key, Column(Order = 85), StringLength(20)]
        public string strProj2 { get; set; }

        [Key, Column(Order = 86), StringLength(20)]
        public string strProj3 { get; set; }

        [Key, Column(Order = 87), StringLength(20)]
        public string strProj4 { get; set; }

        [Key, Column(Order = 88), StringLength(20)]
        public string strProj5 { get; set; }

        [Key, Column(Order = 89), StringLength(20)]
        public string strProj6 { get; set; }

        [Key, Column(Order = 90), StringLength(20)]
        public string strProj7 { get; set; }

        [Key, Column(Order = 91), StringLength(20)]
        public string strProj8 { get; set; }

        [Key, Column(Order = 92), StringLength(20)]
        public string strProj9 { get; set; }

        [Key, Column(Order = 93), StringLength(20)]
        public string strProj10 { get; set; }

        [Key, Column(Order = 94), StringLength(20)]
        public string strProj11 { get; set; }

        [Key, Column(Order = 95), StringLength(20)]
        public string strProj12 { get; set; }

        /// <summary>
        /// RecDoc13 and RecDoc14 extend the RecDoc set to fourteen entries at orders 96 and 97.
        /// Their flags, bitRecDoc13 and bitRecDoc14, keep the 116 offset at 212 and 213.
        /// </summary>
        [Key, Column(Order = 96), StringLength(20)]
        public string strRecDoc13 { get; set; }

        [Key, Column(Order = 97), StringLength(20)]
        public string strRecDoc14 { get; set; }

        /// <summary>
        /// DelRoute1 to DelRoute6 take orders 98 to 103, with flags at 214 to 219.
        /// </summary>
        [Key, Column(Order = 98), StringLength(20)]
        public string strDelRoute1 { get; set; }

        [Key, Column(Order = 99), StringLength(20)]
        public string strDelRoute2 { get; set; }

        [Key, Column(Order = 100), StringLength(20)]
        public string strDelRoute3 { get; set; }

        [Key, Column(Order = 101), StringLength(20)]
        public string strDelRoute4 { get; set; }

        [Key, Column(Order = 102), StringLength(20)]
        public string strDelRoute5 { get; set; }

        [Key, Column(Order = 103), StringLength(20)]
        public string strDelRoute6 { get; set; }

        /// <summary>
        /// DelVehicle1 to DelVehicle6 take orders 104 to 109, with flags at 220 to 225.
        /// </summary>
        [Key, Column(Order = 104), StringLength(20)]
        public string strDelVehicle1 { get; set; }

        [Key, Column(Order = 105), StringLength(20)]
        public string strDelVehicle2 { get; set; }

        [Key, Column(Order = 106), StringLength(20)]
        public string strDelVehicle3 { get; set; }

        [Key, Column(Order = 107), StringLength(20)]
        public string strDelVehicle4 { get; set; }

        [Key, Column(Order = 108), StringLength(20)]
        public string strDelVehicle5 { get; set; }

        [Key, Column(Order = 109), StringLength(20)]
        public string strDelVehicle6 { get; set; }

        /// <summary>
        /// DelDriver1 to DelDriver6 take orders 110 to 115 and close the first string range.
        /// strDelDriver6 at 115 pairs with bitDelDriver6 at 231.
        /// </summary>
        [Key, Column(Order = 110), StringLength(20)]
        public string strDelDriver1 { get; set; }

        [Key, Column(Order = 111), StringLength(20)]
        public string strDelDriver2 { get; set; }

        [Key, Column(Order = 112), StringLength(20)]
        public string strDelDriver3 { get; set; }

        [Key, Column(Order = 113), StringLength(20)]
        public string strDelDriver4 { get; set; }

        [Key, Column(Order = 114), StringLength(20)]
        public string strDelDriver5 { get; set; }

        [Key, Column(Order = 115), StringLength(20)]
        public string strDelDriver6 { get; set; }

        /// <summary>
        /// Start of the boolean block at orders 116 to 231. It mirrors the strings at orders 0 to
        /// 115 one for one and in the same sequence. These properties carry no StringLength. Each
        /// is a non-nullable bool, so its part of the key is always true or false and never absent.
        /// Because a flag is part of the key, flipping it yields a different key rather than an
        /// update of the same row.
        /// </summary>
        [Key, Column(Order = 116)]
        public bool bitGL1 { get; set; }

        [Key, Column(Order = 117)]
        public bool bitGL2 { get; set; }

        [Key, Column(Order = 118)]
        public bool bitGL3 { get; set; }

        [Key, Column(Order = 119)]
        public bool bitGL4 { get; set; }

        [Key, Column(Order = 120)]
        public bool bitGL5 { get; set; }

        [Key, Column(Order = 121)]
        public bool bitGL6 { get; set; }

        /// <summary>
        /// bitPay1 to bitPay6 sit at 122 to 127, while bitPay7 to bitPay12 come later at 164 to
        /// 169. This follows the same split as the Pay strings.
        /// </summary>
        [Key, Column(Order = 122)]
        public bool bitPay1 { get; set; }

        [Key, Column(Order = 123)]
        public bool bitPay2 { get; set; }

        [Key, Column(Order = 124)]
        public bool bitPay3 { get; set; }

        [Key, Column(Order = 125)]
        public bool bitPay4 { get; set; }

        [Key, Column(Order = 126)]
        public bool bitPay5 { get; set; }

        [Key, Column(Order = 127)]
        public bool bitPay6 { get; set; }

        [Key, Column(Order = 128)]
        public bool bitRec1 { get; set; }

        [Key, Column(Order = 129)]
        public bool bitRec2 { get; set; }

        [Key, Column(Order = 130)]
        public bool bitRec3 { get; set; }

        [Key, Column(Order = 131)]
        public bool bitRec4 { get; set; }

        [Key, Column(Order = 132)]
        public bool bitRec5 { get; set; }

        [Key, Column(Order = 133)]
        public bool bitRec6 { get; set; }

        [Key, Column(Order = 134)]
        public bool bitInv1 { get; set; }

        [Key, Column(Order = 135)]
        public bool bitInv2 { get; set; }

        [Key, Column(Order = 136)]
        public bool bitInv3 { get; set; }

        [Key, Column(Order = 137)]
        public bool bitInv4 { get; set; }

        [Key, Column(Order = 138)]
        public bool bitInv5 { get; set; }

        [Key, Column(Order = 139)]
        public bool bitInv6 { get; set; }

        [Key, Column(Order = 140)]
        public bool bitPayDoc1 { get; set; }

        [Key, Column(Order = 141)]
        public bool bitPayDoc2 { get; set; }

        [Key, Column(Order = 142)]
        public bool bitPayDoc3 { get; set; }

        [Key, Column(Order = 143)]
        public bool bitPayDoc4 { get; set; }

        [Key, Column(Order = 144)]
        public bool bitPayDoc5 { get; set; }

        [Key, Column(Order = 145)]
        public bool bitPayDoc6 { get; set; }

        [Key, Column(Order = 146)]
        public bool bitPayDoc7 { get; set; }

        [Key, Column(Order = 147)]
        public bool bitPayDoc8 { get; set; }

        [Key, Column(Order = 148)]
        public bool bitPayDoc9 { get; set; }

        [Key, Column(Order = 149)]
        public bool bitPayDoc10 { get; set; }

        [Key, Column(Order = 150)]
        public bool bitPayDoc11 { get; set; }

        [Key, Column(Order = 151)]
        public bool bitPayDoc12 { get; set; }

        /// <summary>
        /// bitRecDoc1 to bitRecDoc12 run at 152 to 163. bitRecDoc13 and bitRecDoc14 are separated
        /// from them, at 212 and 213.
        /// </summary>
        [Key, Column(Order = 152)]
        public bool bitRecDoc1 { get; set; }

        [Key, Column(Order = 153)]
        public bool bitRecDoc2 { get; set; }

        [Key, Column(Order = 154)]
        public bool bitRecDoc3 { get; set; }

        [Key, Column(Order = 155)]
        public bool bitRecDoc4 { get; set; }

        [Key, Column(Order = 156)]
        public bool bitRecDoc5 { get; set; }

        [Key, Column(Order = 157)]
        public bool bitRecDoc6 { get; set; }

        [Key, Column(Order = 158)]
        public bool bitRecDoc7 { get; set; }

        [Key, Column(Order = 159)]
        public bool bitRecDoc8 { get; set; }

        [Key, Column(Order = 160)]
        public bool bitRecDoc9 { get; set; }

        [Key, Column(Order = 161)]
        public bool bitRecDoc10 { get; set; }

        [Key, Column(Order = 162)]
        public bool bitRecDoc11 { get; set; }

        [Key, Column(Order = 163)]
        public bool bitRecDoc12 { get; set; }

        /// <summary>
        /// bitPay7 at 164 is the partner of strPay7 at 48, so the 116 offset still holds even where
        /// a group is split.
        /// </summary>
        [Key, Column(Order = 164)]
        public bool bitPay7 { get; set; }

        [Key, Column(Order = 165)]
        public bool bitPay8 { get; set; }

        [Key, Column(Order = 166)]
        public bool bitPay9 { get; set; }

        [Key, Column(Order = 167)]
        public bool bitPay10 { get; set; }

        [Key, Column(Order = 168)]
        public bool bitPay11 { get; set; }

        [Key, Column(Order = 169)]
        public bool bitPay12 { get; set; }

        [Key, Column(Order = 170)]
        public bool bitRec7 { get; set; }

        [Key, Column(Order = 171)]
        public bool bitRec8 { get; set; }

        [Key, Column(Order = 172)]
        public bool bitRec9 { get; set; }

        [Key, Column(Order = 173)]
        public bool bitRec10 { get; set; }

        [Key, Column(Order = 174)]
        public bool bitRec11 { get; set; }

        [Key, Column(Order = 175)]
        public bool bitRec12 { get; set; }

        /// <summary>
        /// bitPayLine1 to bitPayLine12 run at 176 to 187, matching strPayLine1 to strPayLine12 at
        /// 60 to 71.
        /// </summary>
        [Key, Column(Order = 176)]
        public bool bitPayLine1 { get; set; }

        [Key, Column(Order = 177)]
        public bool bitPayLine2 { get; set; }

        [Key, Column(Order = 178)]
        public bool bitPayLine3 { get; set; }

        [Key, Column(Order = 179)]
        public bool bitPayLine4 { get; set; }

        [Key, Column(Order = 180)]
        public bool bitPayLine5 { get; set; }

        [Key, Column(Order = 181)]
        public bool bitPayLine6 { get; set; }

        [Key, Column(Order = 182)]
        public bool bitPayLine7 { get; set; }

        [Key, Column(Order = 183)]
        public bool bitPayLine8 { get; set; }

        [Key, Column(Order = 184)]
        public bool bitPayLine9 { get; set; }

        [Key, Column(Order = 185)]
        public bool bitPayLine10 { get; set; }

        [Key, Column(Order = 186)]
        public bool bitPayLine11 { get; set; }

        [Key, Column(Order = 187)]
        public bool bitPayLine12 { get; set; }

        [Key, Column(Order = 188)]
        public bool bitRecLine1 { get; set; }

        [Key, Column(Order = 189)]
        public bool bitRecLine2 { get; set; }

        [Key, Column(Order = 190)]
        public bool bitRecLine3 { get; set; }

        [Key, Column(Order = 191)]
        public bool bitRecLine4 { get; set; }

        [Key, Column(Order = 192)]
        public bool bitRecLine5 { get; set; }

        [Key, Column(Order = 193)]
        public bool bitRecLine6 { get; set; }

        [Key, Column(Order = 194)]
        public bool bitRecLine7 { get; set; }

        [Key, Column(Order = 195)]
        public bool bitRecLine8 { get; set; }

        [Key, Column(Order = 196)]
        public bool bitRecLine9 { get; set; }

        [Key, Column(Order = 197)]
        public bool bitRecLine10 { get; set; }

        [Key, Column(Order = 198)]
        public bool bitRecLine11 { get; set; }

        [Key, Column(Order = 199)]
        public bool bitRecLine12 { get; set; }

        /// <summary>
        /// bitProj1 to bitProj12 run at 200 to 211, matching strProj1 to strProj12 at 84 to 95.
        /// </summary>
        [Key, Column(Order = 200)]
        public bool bitProj1 { get; set; }

        [Key, Column(Order = 201)]
        public bool bitProj2 { get; set; }

        [Key, Column(Order = 202)]
        public bool bitProj3 { get; set; }

        [Key, Column(Order = 203)]
        public bool bitProj4 { get; set; }

        [Key, Column(Order = 204)]
        public bool bitProj5 { get; set; }

        [Key, Column(Order = 205)]
        public bool bitProj6 { get; set; }

        [Key, Column(Order = 206)]
        public bool bitProj7 { get; set; }

        [Key, Column(Order = 207)]
        public bool bitProj8 { get; set; }

        [Key, Column(Order = 208)]
        public bool bitProj9 { get; set; }

        [Key, Column(Order = 209)]
        public bool bitProj10 { get; set; }

        [Key, Column(Order = 210)]
        public bool bitProj11 { get; set; }

        [Key, Column(Order = 211)]
        public bool bitProj12 { get; set; }

        /// <summary>
        /// bitRecDoc13 at 212 pairs with strRecDoc13 at 96, so 96 + 116 = 212.
        /// </summary>
        [Key, Column(Order = 212)]
        public bool bitRecDoc13 { get; set; }

        [Key, Column(Order = 213)]
        public bool bitRecDoc14 { get; set; }

        [Key, Column(Order = 214)]
        public bool bitDelRoute1 { get; set; }

        [Key, Column(Order = 215)]
        public bool bitDelRoute2 { get; set; }

        [Key, Column(Order = 216)]
        public bool bitDelRoute3 { get; set; }

        [Key, Column(Order = 217)]
        public bool bitDelRoute4 { get; set; }

        [Key, Column(Order = 218)]
        public bool bitDelRoute5 { get; set; }

        [Key, Column(Order = 219)]
        public bool bitDelRoute6 { get; set; }

        [Key, Column(Order = 220)]
        public bool bitDelVehicle1 { get; set; }

        [Key, Column(Order = 221)]
        public bool bitDelVehicle2 { get; set; }

        [Key, Column(Order = 222)]
        public bool bitDelVehicle3 { get; set; }

        [Key, Column(Order = 223)]
        public bool bitDelVehicle4 { get; set; }

        [Key, Column(Order = 224)]
        public bool bitDelVehicle5 { get; set; }

        [Key, Column(Order = 225)]
        public bool bitDelVehicle6 { get; set; }

        /// <summary>
        /// bitDelDriver1 to bitDelDriver6 at 226 to 231 end the mirrored boolean block. From here
        /// on, strings and flags are declared in small paired runs instead.
        /// </summary>
        [Key, Column(Order = 226)]
        public bool bitDelDriver1 { get; set; }

        [Key, Column(Order = 227)]
        public bool bitDelDriver2 { get; set; }

        [Key, Column(Order = 228)]
        public bool bitDelDriver3 { get; set; }

        [Key, Column(Order = 229)]
        public bool bitDelDriver4 { get; set; }

        [Key, Column(Order = 230)]
        public bool bitDelDriver5 { get; set; }

        [Key, Column(Order = 231)]
        public bool bitDelDriver6 { get; set; }

        /// <summary>
        /// After the mirrored block the layout changes. The FA strings take orders 232 to 243 and
        /// their flags follow immediately at 244 to 255, so a string and its flag are 12 apart
        /// here, not 116. For example, strFA1 at 232 pairs with bitFA1 at 244, and strFA12 at 243
        /// pairs with bitFA12 at 255.
        /// </summary>
        [Key, Column(Order = 232), StringLength(20)]
        public string strFA1 { get; set; }

        [Key, Column(Order = 233), StringLength(20)]
        public string strFA2 { get; set; }

        [Key, Column(Order = 234), StringLength(20)]
        public string strFA3 { get; set; }

        [Key, Column(Order = 235), StringLength(20)]
        public string strFA4 { get; set; }

        [Key, Column(Order = 236), StringLength(20)]
        public string strFA5 { get; set; }

        [Key, Column(Order = 237), StringLength(20)]
        public string strFA6 { get; set; }

        [Key, Column(Order = 238), StringLength(20)]
        public string strFA7 { get; set; }

        [Key, Column(Order = 239), StringLength(20)]
        public string strFA8 { get; set; }

        [Key, Column(Order = 240), StringLength(20)]
        public string strFA9 { get; set; }

        [Key, Column(Order = 241), StringLength(20)]
        public string strFA10 { get; set; }

        [Key, Column(Order = 242), StringLength(20)]
        public string strFA11 { get; set; }

        [Key, Column(Order = 243), StringLength(20)]
        public string strFA12 { get; set; }

        /// <summary>
        /// bitFA1 to bitFA12 run at 244 to 255, directly after the twelve FA strings.
        /// </summary>
        [Key, Column(Order = 244)]
        public bool bitFA1 { get; set; }

        [Key, Column(Order = 245)]
        public bool bitFA2 { get; set; }

        [Key, Column(Order = 246)]
        public bool bitFA3 { get; set; }

        [Key, Column(Order = 247)]
        public bool bitFA4 { get; set; }

        [Key, Column(Order = 248)]
        public bool bitFA5 { get; set; }

        [Key, Column(Order = 249)]
        public bool bitFA6 { get; set; }

        [Key, Column(Order = 250)]
        public bool bitFA7 { get; set; }

        [Key, Column(Order = 251)]
        public bool bitFA8 { get; set; }

        [Key, Column(Order = 252)]
        public bool bitFA9 { get; set; }

        [Key, Column(Order = 253)]
        public bool bitFA10 { get; set; }

        [Key, Column(Order = 254)]
        public bool bitFA11 { get; set; }

        [Key, Column(Order = 255)]
        public bool bitFA12 { get; set; }

        /// <summary>
        /// DelMethod1 to DelMethod6 take orders 256 to 261, and their flags follow at 262 to 267,
        /// an offset of 6. For example, strDelMethod3 at 258 pairs with bitDelMethod3 at 264.
        /// </summary>
        [Key, Column(Order = 256), StringLength(20)]
        public string strDelMethod1 { get; set; }

        [Key, Column(Order = 257), StringLength(20)]
        public string strDelMethod2 { get; set; }

        [Key, Column(Order = 258), StringLength(20)]
        public string strDelMethod3 { get; set; }

        [Key, Column(Order = 259), StringLength(20)]
        public string strDelMethod4 { get; set; }

        [Key, Column(Order = 260), StringLength(20)]
        public string strDelMethod5 { get; set; }

        [Key, Column(Order = 261), StringLength(20)]
        public string strDelMethod6 { get; set; }

        /// <summary>
        /// bitDelMethod1 to bitDelMethod6 run at 262 to 267.
        /// </summary>
        [Key, Column(Order = 262)]
        public bool bitDelMethod1 { get; set; }

        [Key, Column(Order = 263)]
        public bool bitDelMethod2 { get; set; }

        [Key, Column(Order = 264)]
        public bool bitDelMethod3 { get; set; }

        [Key, Column(Order = 265)]
        public bool bitDelMethod4 { get; set; }

        [Key, Column(Order = 266)]
        public bool bitDelMethod5 { get; set; }

        [Key, Column(Order = 267)]
        public bool bitDelMethod6 { get; set; }

        /// <summary>
        /// Rec13 to Rec16 take orders 268 to 271, and their flags follow at 272 to 275, an offset
        /// of 4. With these the Rec strings occupy four separate ranges.
        /// </summary>
        [Key, Column(Order = 268), StringLength(20)]
        public string strRec13 { get; set; }

        [Key, Column(Order = 269), StringLength(20)]
        public string strRec14 { get; set; }

        [Key, Column(Order = 270), StringLength(20)]
        public string strRec15 { get; set; }

        [Key, Column(Order = 271), StringLength(20)]
        public string strRec16 { get; set; }

        /// <summary>
        /// bitRec13 to bitRec16 run at 272 to 275, so the Rec flags are split in the same way as
        /// the Rec strings.
        /// </summary>
        [Key, Column(Order = 272)]
        public bool bitRec13 { get; set; }

        [Key, Column(Order = 273)]
        public bool bitRec14 { get; set; }

        [Key, Column(Order = 274)]
        public bool bitRec15 { get; set; }

        [Key, Column(Order = 275)]
        public bool bitRec16 { get; set; }

        /// <summary>
        /// Rec17 and Rec18 take orders 276 and 277, and their flags follow at 278 and 279, an
        /// offset of 2. This brings the Rec group to eighteen pairs.
        /// </summary>
        [Key, Column(Order = 276), StringLength(20)]
        public string strRec17 { get; set; }

        [Key, Column(Order = 277), StringLength(20)]
        public string strRec18 { get; set; }

        [Key, Column(Order = 278)]
        public bool bitRec17 { get; set; }

        /// <summary>
        /// Order 279 is the last key component, so the key has 280 parts numbered 0 to 279 with no
        /// gaps. A further key column would continue at 280. Reusing an existing Order number would
        /// leave two properties claiming the same position in the key.
        /// </summary>
        [Key, Column(Order = 279)]
        public bool bitRec18 { get; set; }
    }
}
