/*
 * Tells Entity Framework Core how to read OptionalFieldNamesRecord from the database object
 * tblOptFields. The record is keyless and mapped as a view, and each of its 281 configured
 * properties is bound to a column by explicit name. The properties come in fourteen numbered
 * groups. In each group a text property X pairs with a flag IsX of the same index: X reads from
 * column strX, IsX reads from bitX, and the one remaining property, RowUpdated, reads from
 * dteRowUpdated. Everything happens in one Configure call, which must run while the model is being
 * built, because a ModelBuilder only shapes the model before it is finalized.
 */
using MELRONIX.Domain.Persistence.Common.OptionalFieldNames;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.OptionalFieldNames
{
    /// <summary>
    /// Holds no state and no other members. Being internal, it can be reached only from inside this
    /// assembly, so whatever builds the model has to live there or call through something that
    /// does.
    /// </summary>
    internal static class OptionalFieldNamesConfiguration
    {
        /// <summary>
        /// Configures one entity type on the builder it is given and returns nothing. A null
        /// builder fails at the first call on it with a NullReferenceException. Calling this twice
        /// on the same builder just reapplies the same settings to the same entity type.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            // Entity with a lambda finds or adds the entity type for the record and runs the
            // lambda immediately with that type's builder, so every setting below applies to the
            // same type before Configure returns.
            modelBuilder.Entity<OptionalFieldNamesRecord>(entity =>
            {
                // Without a key, EF Core never tracks these rows, cannot look them up with Find,
                // cannot use the type as the principal of a relationship and cannot write it back
                // through SaveChanges, so the mapping is effectively read-only. Two rows with
                // identical values also come back as two separate objects rather than being merged
                // by identity.
                entity.HasNoKey();
                // Mapping to a view means migrations will neither create nor alter this object, so
                // it must already exist in the database under exactly this name. No schema is
                // given here, so the model's default schema applies.
                entity.ToView("tblOptFields");
                // Each mapping pins the column name, overriding EF's default of using the property
                // name. For example, GL3 is read from strGL3, not from a column called GL3.
                // Renaming a database column means changing only the string; renaming the property
                // means changing only the lambda. The GL group runs from 1 to 6.
                entity.Property(x => x.GL1).HasColumnName("strGL1");
                entity.Property(x => x.GL2).HasColumnName("strGL2");
                entity.Property(x => x.GL3).HasColumnName("strGL3");
                entity.Property(x => x.GL4).HasColumnName("strGL4");
                entity.Property(x => x.GL5).HasColumnName("strGL5");
                entity.Property(x => x.GL6).HasColumnName("strGL6");
                // Flags follow the text columns index for index: IsGL1 pairs with GL1 and IsGL6
                // with GL6, and each flag's column is its property name with Is replaced by bit.
                // Only the name is set, so each flag's column type and nullability follow from the
                // record's CLR type and EF conventions.
                entity.Property(x => x.IsGL1).HasColumnName("bitGL1");
                entity.Property(x => x.IsGL2).HasColumnName("bitGL2");
                entity.Property(x => x.IsGL3).HasColumnName("bitGL3");
                entity.Property(x => x.IsGL4).HasColumnName("bitGL4");
                entity.Property(x => x.IsGL5).HasColumnName("bitGL5");
                entity.Property(x => x.IsGL6).HasColumnName("bitGL6");
                // The Pay group runs from 1 to 12, twice the size of the GL group. Every index
                // needs both a str mapping here and a bit mapping in the block that follows.
                entity.Property(x => x.Pay1).HasColumnName("strPay1");
                entity.Property(x => x.Pay2).HasColumnName("strPay2");
                entity.Property(x => x.Pay3).HasColumnName("strPay3");
                entity.Property(x => x.Pay4).HasColumnName("strPay4");
                entity.Property(x => x.Pay5).HasColumnName("strPay5");
                entity.Property(x => x.Pay6).HasColumnName("strPay6");
                entity.Property(x => x.Pay7).HasColumnName("strPay7");
                entity.Property(x => x.Pay8).HasColumnName("strPay8");
                entity.Property(x => x.Pay9).HasColumnName("strPay9");
                entity.Property(x => x.Pay10).HasColumnName("strPay10");
                entity.Property(x => x.Pay11).HasColumnName("strPay11");
                entity.Property(x => x.Pay12).HasColumnName("strPay12");
                // IsPay1 through IsPay12 map to bitPay1 through bitPay12, one per text column in
                // the Pay block above.
                entity.Property(x => x.IsPay1).HasColumnName("bitPay1");
                entity.Property(x => x.IsPay2).HasColumnName("bitPay2");
                entity.Property(x => x.IsPay3).HasColumnName("bitPay3");
                entity.Property(x => x.IsPay4).HasColumnName("bitPay4");
                entity.Property(x => x.IsPay5).HasColumnName("bitPay5");
                entity.Property(x => x.IsPay6).HasColumnName("bitPay6");
                entity.Property(x => x.IsPay7).HasColumnName("bitPay7");
                entity.Property(x => x.IsPay8).HasColumnName("bitPay8");
                entity.Property(x => x.IsPay9).HasColumnName("bitPay9");
                entity.Property(x => x.IsPay10).HasColumnName("bitPay10");
                entity.Property(x => x.IsPay11).HasColumnName("bitPay11");
                entity.Property(x => x.IsPay12).HasColumnName("bitPay12");
                // The Rec group is the largest, running from 1 to 18, so a Rec index above 12 has
                // no counterpart in the Pay group. Code that walks the groups in parallel has to
                // allow for their different lengths.
                entity.Property(x => x.Rec1).HasColumnName("strRec1");
                entity.Property(x => x.Rec2).HasColumnName("strRec2");
                entity.Property(x => x.Rec3).HasColumnName("strRec3");
                entity.Property(x => x.Rec4).HasColumnName("strRec4");
                entity.Property(x => x.Rec5).HasColumnName("strRec5");
                entity.Property(x => x.Rec6).HasColumnName("strRec6");
                entity.Property(x => x.Rec7).HasColumnName("strRec7");
                entity.Property(x => x.Rec8).HasColumnName("strRec8");
                entity.Property(x => x.Rec9).HasColumnName("strRec9");
                entity.Property(x => x.Rec10).HasColumnName("strRec10");
                entity.Property(x => x.Rec11).HasColumnName("strRec11");
                entity.Property(x => x.Rec12).HasColumnName("strRec12");
                entity.Property(x => x.Rec13).HasColumnName("strRec13");
                entity.Property(x => x.Rec14).HasColumnName("strRec14");
                entity.Property(x => x.Rec15).HasColumnName("strRec15");
                entity.Property(x => x.Rec16).HasColumnName("strRec16");
                entity.Property(x => x.Rec17).HasColumnName("strRec17");
                entity.Property(x => x.Rec18).HasColumnName("strRec18");
                // IsRec1 through IsRec18 map to bitRec1 through bitRec18, keeping the count equal
                // to the 18 text columns above.
                entity.Property(x => x.IsRec1).HasColumnName("bitRec1");
                entity.Property(x => x.IsRec2).HasColumnName("bitRec2");
                entity.Property(x => x.IsRec3).HasColumnName("bitRec3");
                entity.Property(x => x.IsRec4).HasColumnName("bitRec4");
                entity.Property(x => x.IsRec5).HasColumnName("bitRec5");
                entity.Property(x => x.IsRec6).HasColumnName("bitRec6");
                entity.Property(x => x.IsRec7).HasColumnName("bitRec7");
                entity.Property(x => x.IsRec8).HasColumnName("bitRec8");
                entity.Property(x => x.IsRec9).HasColumnName("bitRec9");
                entity.Property(x => x.IsRec10).HasColumnName("bitRec10");
                entity.Property(x => x.IsRec11).HasColumnName("bitRec11");
                entity.Property(x => x.IsRec12).HasColumnName("bitRec12");
                entity.Property(x => x.IsRec13).HasColumnName("bitRec13");
                entity.Property(x => x.IsRec14).HasColumnName("bitRec14");
                entity.Property(x => x.IsRec15).HasColumnName("bitRec15");
                entity.Property(x => x.IsRec16).HasColumnName("bitRec16");
                entity.Property(x => x.IsRec17).HasColumnName("bitRec17");
                entity.Property(x => x.IsRec18).HasColumnName("bitRec18");
                // The Inv group runs from 1 to 6, the same size as GL.
                entity.Property(x => x.Inv1).HasColumnName("strInv1");
                entity.Property(x => x.Inv2).HasColumnName("strInv2");
                entity.Property(x => x.Inv3).HasColumnName("strInv3");
                entity.Property(x => x.Inv4).HasColumnName("strInv4");
                entity.Property(x => x.Inv5).HasColumnName("strInv5");
                entity.Property(x => x.Inv6).HasColumnName("strInv6");
                // IsInv1 through IsInv6 map to bitInv1 through bitInv6.
                entity.Property(x => x.IsInv1).HasColumnName("bitInv1");
                entity.Property(x => x.IsInv2).HasColumnName("bitInv2");
                entity.Property(x => x.IsInv3).HasColumnName("bitInv3");
                entity.Property(x => x.IsInv4).HasColumnName("bitInv4");
                entity.Property(x => x.IsInv5).HasColumnName("bitInv5");
                entity.Property(x => x.IsInv6).HasColumnName("bitInv6");
                // PayDoc columns share the Pay prefix but are separate columns. PayDoc1 reads
                // strPayDoc1 while Pay1 reads strPay1, so dropping the Doc part from a string
                // would point two properties at the same column. The group runs from 1 to 12.
                entity.Property(x => x.PayDoc1).HasColumnName("strPayDoc1");
                entity.Property(x => x.PayDoc2).HasColumnName("strPayDoc2");
                entity.Property(x => x.PayDoc3).HasColumnName("strPayDoc3");
                entity.Property(x => x.PayDoc4).HasColumnName("strPayDoc4");
                entity.Property(x => x.PayDoc5).HasColumnName("strPayDoc5");
                entity.Property(x => x.PayDoc6).HasColumnName("strPayDoc6");
                entity.Property(x => x.PayDoc7).HasColumnName("strPayDoc7");
                entity.Property(x => x.PayDoc8).HasColumnName("strPayDoc8");
                entity.Property(x => x.PayDoc9).HasColumnName("strPayDoc9");
                entity.Property(x => x.PayDoc10).HasColumnName("strPayDoc10");
                entity.Property(x => x.PayDoc11).HasColumnName("strPayDoc11");
                entity.Property(x => x.PayDoc12).HasColumnName("strPayDoc12");
                // IsPayDoc1 through IsPayDoc12 map to bitPayDoc1 through bitPayDoc12, matching the
                // twelve PayDoc text columns by index.
                entity.Property(x => x.IsPayDoc1).HasColumnName("bitPayDoc1");
                entity.Property(x => x.IsPayDoc2).HasColumnName("bitPayDoc2");
                entity.Property(x => x.IsPayDoc3).HasColumnName("bitPayDoc3");
                entity.Property(x => x.IsPayDoc4).HasColumnName("bitPayDoc4");
                entity.Property(x => x.IsPayDoc5).HasColumnName("bitPayDoc5");
                entity.Property(x => x.IsPayDoc6).HasColumnName("bitPayDoc6");
                entity.Property(x => x.IsPayDoc7).HasColumnName("bitPayDoc7");
                entity.Property(x => x.IsPayDoc8).HasColumnName("bitPayDoc8");
                entity.Property(x => x.IsPayDoc9).HasColumnName("bitPayDoc9");
                entity.Property(x => x.IsPayDoc10).HasColumnName("bitPayDoc10");
                entity.Property(x => x.IsPayDoc11).HasColumnName("bitPayDoc11");
                entity.Property(x => x.IsPayDoc12).HasColumnName("bitPayDoc12");
                // The RecDoc group runs from 1 to 14, so it is neither the length of Rec (18) nor
                // of PayDoc (12). As with PayDoc, the Doc part keeps these columns distinct from
                // the Rec ones: RecDoc5 reads strRecDoc5, not strRec5.
                entity.Property(x => x.RecDoc1).HasColumnName("strRecDoc1");
                entity.Property(x => x.RecDoc2).HasColumnName("strRecDoc2");
                entity.Property(x => x.RecDoc3).HasColumnName("strRecDoc3");
                entity.Property(x => x.RecDoc4).HasColumnName("strRecDoc4");
                entity.Property(x => x.RecDoc5).HasColumnName("strRecDoc5");
                entity.Property(x => x.RecDoc6).HasColumnName("strRecDoc6");
                entity.Property(x => x.RecDoc7).HasColumnName("strRecDoc7");
                entity.Property(x => x.RecDoc8).HasColumnName("strRecDoc8");
                entity.Property(x => x.RecDoc9).HasColumnName("strRecDoc9");
                entity.Property(x => x.RecDoc10).HasColumnName("strRecDoc10");
                entity.Property(x => x.RecDoc11).HasColumnName("strRecDoc11");
                entity.Property(x => x.RecDoc12).HasColumnName("strRecDoc12");
                entity.Property(x => x.RecDoc13).HasColumnName("strRecDoc13");
                entity.Property(x => x.RecDoc14).HasColumnName("strRecDoc14");
                // IsRecDoc1 through IsRecDoc14 map to bitRecDoc1 through bitRecDoc14.
                entity.Property(x => x.IsRecDoc1).HasColumnName("bitRecDoc1");
                entity.Property(x => x.IsRecDoc2).HasColumnName("bitRecDoc2");
                entity.Property(x => x.IsRecDoc3).HasColumnName("bitRecDoc3");
                entity.Property(x => x.IsRecDoc4).HasColumnName("bitRecDoc4");
                entity.Property(x => x.IsRecDoc5).HasColumnName("bitRecDoc5");
                entity.Property(x => x.IsRecDoc6).HasColumnName("bitRecDoc6");
                entity.Property(x => x.IsRecDoc7).HasColumnName("bitRecDoc7");
                entity.Property(x => x.IsRecDoc8).HasColumnName("bitRecDoc8");
                entity.Property(x => x.IsRecDoc9).HasColumnName("bitRecDoc9");
                entity.Property(x => x.IsRecDoc10).HasColumnName("bitRecDoc10");
                entity.Property(x => x.IsRecDoc11).HasColumnName("bitRecDoc11");
                entity.Property(x => x.IsRecDoc12).HasColumnName("bitRecDoc12");
                entity.Property(x => x.IsRecDoc13).HasColumnName("bitRecDoc13");
                entity.Property(x => x.IsRecDoc14).HasColumnName("bitRecDoc14");
                // The PayLine group runs from 1 to 12 and is kept apart from both Pay and PayDoc
                // by its Line part. For example, PayLine7 reads strPayLine7, while Pay7 and
                // PayDoc7 read their own columns.
                entity.Property(x => x.PayLine1).HasColumnName("strPayLine1");
                entity.Property(x => x.PayLine2).HasColumnName("strPayLine2");
                entity.Property(x => x.PayLine3).HasColumnName("strPayLine3");
                entity.Property(x => x.PayLine4).HasColumnName("strPayLine4");
                entity.Property(x => x.PayLine5).HasColumnName("strPayLine5");
                entity.Property(x => x.PayLine6).HasColumnName("strPayLine6");
                entity.Property(x => x.PayLine7).HasColumnName("strPayLine7");
                entity.Property(x => x.PayLine8).HasColumnName("strPayLine8");
                entity.Property(x => x.PayLine9).HasColumnName("strPayLine9");
                entity.Property(x => x.PayLine10).HasColumnName("strPayLine10");
                entity.Property(x => x.PayLine11).HasColumnName("strPayLine11");
                entity.Property(x => x.PayLine12).HasColumnName("strPayLine12");
                // IsPayLine1 through IsPayLine12 map to bitPayLine1 through bitPayLine12.
                entity.Property(x => x.IsPayLine1).HasColumnName("bitPayLine1");
                entity.Property(x => x.IsPayLine2).HasColumnName("bitPayLine2");
                entity.Property(x => x.IsPayLine3).HasColumnName("bitPayLine3");
                entity.Property(x => x.IsPayLine4).HasColumnName("bitPayLine4");
                entity.Property(x => x.IsPayLine5).HasColumnName("bitPayLine5");
                entity.Property(x => x.IsPayLine6).HasColumnName("bitPayLine6");
                entity.Property(x => x.IsPayLine7).HasColumnName("bitPayLine7");
                entity.Property(x => x.IsPayLine8).HasColumnName("bitPayLine8");
                entity.Property(x => x.IsPayLine9).HasColumnName("bitPayLine9");
                entity.Property(x => x.IsPayLine10).HasColumnName("bitPayLine10");
                entity.Property(x => x.IsPayLine11).HasColumnName("bitPayLine11");
                entity.Property(x => x.IsPayLine12).HasColumnName("bitPayLine12");
                // The RecLine group runs from 1 to 12, shorter than both Rec (18) and RecDoc (14),
                // so RecLine13 and above do not exist.
                entity.Property(x => x.RecLine1).HasColumnName("strRecLine1");
                entity.Property(x => x.RecLine2).HasColumnName("strRecLine2");
                entity.Property(x => x.RecLine3).HasColumnName("strRecLine3");
                entity.Property(x => x.RecLine4).HasColumnName("strRecLine4");
                entity.Property(x => x.RecLine5).HasColumnName("strRecLine5");
                entity.Property(x => x.RecLine6).HasColumnName("strRecLine6");
                entity.Property(x => x.RecLine7).HasColumnName("strRecLine7");
                entity.Property(x => x.RecLine8).HasColumnName("strRecLine8");
                entity.Property(x => x.RecLine9).HasColumnName("strRecLine9");
                entity.Property(x => x.RecLine10).HasColumnName("strRecLine10");
                entity.Property(x => x.RecLine11).HasColumnName("strRecLine11");
                entity.Property(x => x.RecLine12).HasColumnName("strRecLine12");
                // IsRecLine1 through IsRecLine12 map to bitRecLine1 through bitRecLine12.
                entity.Property(x => x.IsRecLine1).HasColumnName("bitRecLine1");
                entity.Property(x => x.IsRecLine2).HasColumnName("bitRecLine2");
                entity.Property(x => x.IsRecLine3).HasColumnName("bitRecLine3");
                entity.Property(x => x.IsRecLine4).HasColumnName("bitRecLine4");
                entity.Property(x => x.IsRecLine5).HasColumnName("bitRecLine5");
                entity.Property(x => x.IsRecLine6).HasColumnName("bitRecLine6");
                entity.Property(x => x.IsRecLine7).HasColumnName("bitRecLine7");
                entity.Property(x => x.IsRecLine8).HasColumnName("bitRecLine8");
                entity.Property(x => x.IsRecLine9).HasColumnName("bitRecLine9");
                entity.Property(x => x.IsRecLine10).HasColumnName("bitRecLine10");
                entity.Property(x => x.IsRecLine11).HasColumnName("bitRecLine11");
                entity.Property(x => x.IsRecLine12).HasColumnName("bitRecLine12");
                // The Proj group runs from 1 to 12 and follows the same str and bit pattern as the
                // groups above.
                entity.Property(x => x.Proj1).HasColumnName("strProj1");
                entity.Property(x => x.Proj2).HasColumnName("strProj2");
                entity.Property(x => x.Proj3).HasColumnName("strProj3");
                entity.Property(x => x.Proj4).HasColumnName("strProj4");
                entity.Property(x => x.Proj5).HasColumnName("strProj5");
                entity.Property(x => x.Proj6).HasColumnName("strProj6");
                entity.Property(x => x.Proj7).HasColumnName("strProj7");
                entity.Property(x => x.Proj8).HasColumnName("strProj8");
                entity.Property(x => x.Proj9).HasColumnName("strProj9");
                entity.Property(x => x.Proj10).HasColumnName("strProj10");
                entity.Property(x => x.Proj11).HasColumnName("strProj11");
                entity.Property(x => x.Proj12).HasColumnName("strProj12");
                // IsProj1 through IsProj12 map to bitProj1 through bitProj12.
                entity.Property(x => x.IsProj1).HasColumnName("bitProj1");
                entity.Property(x => x.IsProj2).HasColumnName("bitProj2");
                entity.Property(x => x.IsProj3).HasColumnName("bitProj3");
                entity.Property(x => x.IsProj4).HasColumnName("bitProj4");
                entity.Property(x => x.IsProj5).HasColumnName("bitProj5");
                entity.Property(x => x.IsProj6).HasColumnName("bitProj6");
                entity.Property(x => x.IsProj7).HasColumnName("bitProj7");
                entity.Property(x => x.IsProj8).HasColumnName("bitProj8");
                entity.Property(x => x.IsProj9).HasColumnName("bitProj9");
                entity.Property(x => x.IsProj10).HasColumnName("bitProj10");
                entity.Property(x => x.IsProj11).HasColumnName("bitProj11");
                entity.Property(x => x.IsProj12).HasColumnName("bitProj12");
                // DelRoute is the first of four Del groups, each running from 1 to 6. They are not
                // contiguous: FA sits between DelDriver and DelMethod, so a search for all Del
                // mappings has to look on both sides of it.
                entity.Property(x => x.DelRoute1).HasColumnName("strDelRoute1");
                entity.Property(x => x.DelRoute2).HasColumnName("strDelRoute2");
                entity.Property(x => x.DelRoute3).HasColumnName("strDelRoute3");
                entity.Property(x => x.DelRoute4).HasColumnName("strDelRoute4");
                entity.Property(x => x.DelRoute5).HasColumnName("strDelRoute5");
                entity.Property(x => x.DelRoute6).HasColumnName("strDelRoute6");
                // IsDelRoute1 through IsDelRoute6 map to bitDelRoute1 through bitDelRoute6.
                entity.Property(x => x.IsDelRoute1).HasColumnName("bitDelRoute1");
                entity.Property(x => x.IsDelRoute2).HasColumnName("bitDelRoute2");
                entity.Property(x => x.IsDelRoute3).HasColumnName("bitDelRoute3");
                entity.Property(x => x.IsDelRoute4).HasColumnName("bitDelRoute4");
                entity.Property(x => x.IsDelRoute5).HasColumnName("bitDelRoute5");
                entity.Property(x => x.IsDelRoute6).HasColumnName("bitDelRoute6");
                // The DelVehicle group runs from 1 to 6. For example, DelVehicle4 reads
                // strDelVehicle4.
                entity.Property(x => x.DelVehicle1).HasColumnName("strDelVehicle1");
                entity.Property(x => x.DelVehicle2).HasColumnName("strDelVehicle2");
                entity.Property(x => x.DelVehicle3).HasColumnName("strDelVehicle3");
                entity.Property(x => x.DelVehicle4).HasColumnName("strDelVehicle4");
                entity.Property(x => x.DelVehicle5).HasColumnName("strDelVehicle5");
                entity.Property(x => x.DelVehicle6).HasColumnName("strDelVehicle6");
                // IsDelVehicle1 through IsDelVehicle6 map to bitDelVehicle1 through
                // bitDelVehicle6.
                entity.Property(x => x.IsDelVehicle1).HasColumnName("bitDelVehicle1");
                entity.Property(x => x.IsDelVehicle2).HasColumnName("bitDelVehicle2");
                entity.Property(x => x.IsDelVehicle3).HasColumnName("bitDelVehicle3");
                entity.Property(x => x.IsDelVehicle4).HasColumnName("bitDelVehicle4");
                entity.Property(x => x.IsDelVehicle5).HasColumnName("bitDelVehicle5");
                entity.Property(x => x.IsDelVehicle6).HasColumnName("bitDelVehicle6");
                // The DelDriver group runs from 1 to 6, the same size as the other Del groups.
                entity.Property(x => x.DelDriver1).HasColumnName("strDelDriver1");
                entity.Property(x => x.DelDriver2).HasColumnName("strDelDriver2");
                entity.Property(x => x.DelDriver3).HasColumnName("strDelDriver3");
                entity.Property(x => x.DelDriver4).HasColumnName("strDelDriver4");
                entity.Property(x => x.DelDriver5).HasColumnName("strDelDriver5");
                entity.Property(x => x.DelDriver6).HasColumnName("strDelDriver6");
                // IsDelDriver1 through IsDelDriver6 map to bitDelDriver1 through bitDelDriver6.
                entity.Property(x => x.IsDelDriver1).HasColumnName("bitDelDriver1");
                entity.Property(x => x.IsDelDriver2).HasColumnName("bitDelDriver2");
                entity.Property(x => x.IsDelDriver3).HasColumnName("bitDelDriver3");
                entity.Property(x => x.IsDelDriver4).HasColumnName("bitDelDriver4");
                entity.Property(x => x.IsDelDriver5).HasColumnName("bitDelDriver5");
                entity.Property(x => x.IsDelDriver6).HasColumnName("bitDelDriver6");
                // The FA group runs from 1 to 12 and follows the same str and bit pattern as the
                // others.
                entity.Property(x => x.FA1).HasColumnName("strFA1");
                entity.Property(x => x.FA2).HasColumnName("strFA2");
                entity.Property(x => x.FA3).HasColumnName("strFA3");
                entity.Property(x => x.FA4).HasColumnName("strFA4");
                entity.Property(x => x.FA5).HasColumnName("strFA5");
                entity.Property(x => x.FA6).HasColumnName("strFA6");
                entity.Property(x => x.FA7).HasColumnName("strFA7");
                entity.Property(x => x.FA8).HasColumnName("strFA8");
                entity.Property(x => x.FA9).HasColumnName("strFA9");
                entity.Property(x => x.FA10).HasColumnName("strFA10");
                entity.Property(x => x.FA11).HasColumnName("strFA11");
                entity.Property(x => x.FA12).HasColumnName("strFA12");
                // IsFA1 through IsFA12 map to bitFA1 through bitFA12.
                entity.Property(x => x.IsFA1).HasColumnName("bitFA1");
                entity.Property(x => x.IsFA2).HasColumnName("bitFA2");
                entity.Property(x => x.IsFA3).HasColumnName("bitFA3");
                entity.Property(x => x.IsFA4).HasColumnName("bitFA4");
                entity.Property(x => x.IsFA5).HasColumnName("bitFA5");
                entity.Property(x => x.IsFA6).HasColumnName("bitFA6");
                entity.Property(x => x.IsFA7).HasColumnName("bitFA7");
                entity.Property(x => x.IsFA8).HasColumnName("bitFA8");
                entity.Property(x => x.IsFA9).HasColumnName("bitFA9");
                entity.Property(x => x.IsFA10).HasColumnName("bitFA10");
                entity.Property(x => x.IsFA11).HasColumnName("bitFA11");
                entity.Property(x => x.IsFA12).HasColumnName("bitFA12");
                // DelMethod is the last Del group, running from 1 to 6. Together the fourteen
                // groups hold 140 text properties and 140 flags.
                entity.Property(x => x.DelMethod1).HasColumnName("strDelMethod1");
                entity.Property(x => x.DelMethod2).HasColumnName("strDelMethod2");
                entity.Property(x => x.DelMethod3).HasColumnName("strDelMethod3");
                entity.Property(x => x.DelMethod4).HasColumnName("strDelMethod4");
                entity.Property(x => x.DelMethod5).HasColumnName("strDelMethod5");
                entity.Property(x => x.DelMethod6).HasColumnName("strDelMethod6");
                // IsDelMethod1 through IsDelMethod6 map to bitDelMethod1 through bitDelMethod6,
                // closing the last pair of blocks.
                entity.Property(x => x.IsDelMethod1).HasColumnName("bitDelMethod1");
                entity.Property(x => x.IsDelMethod2).HasColumnName("bitDelMethod2");
                entity.Property(x => x.IsDelMethod3).HasColumnName("bitDelMethod3");
                entity.Property(x => x.IsDelMethod4).HasColumnName("bitDelMethod4");
                entity.Property(x => x.IsDelMethod5).HasColumnName("bitDelMethod5");
                entity.Property(x => x.IsDelMethod6).HasColumnName("bitDelMethod6");
                // This is the only property whose nullability is set explicitly and the only one
                // using the dte prefix. IsRequired(false) marks the column optional, which model
                // building accepts only if RowUpdated's CLR type can hold null. A non-nullable
                // type here would make EF throw while building the model.
                entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated").IsRequired(false);
            });
        }
    }
}
