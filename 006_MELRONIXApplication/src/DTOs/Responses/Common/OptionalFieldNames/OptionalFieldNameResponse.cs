/*
 * Holds names for numbered optional field slots across fourteen groups. Each slot is a nullable
 * string paired with a bool of the same name prefixed by Is. Group sizes differ between six,
 * twelve, fourteen and eighteen slots, so code that walks the groups cannot assume a fixed count.
 * Names default to null and flags to false, so a response with nothing set has no names and every
 * flag off. Unlike most types here the class is not sealed, and the System import exists for the
 * DateTime of RowUpdated.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Common.OptionalFieldNames;

public class OptionalFieldNameResponse
{
    /// <summary>
    /// GL slots 1 to 6 hold nullable names, which stay null when no value is assigned.
    /// </summary>
    public string? GL1 { get; set; }
    public string? GL2 { get; set; }
    public string? GL3 { get; set; }
    public string? GL4 { get; set; }
    public string? GL5 { get; set; }
    public string? GL6 { get; set; }
    /// <summary>
    /// IsGL1 to IsGL6 match GL1 to GL6 by number. Each flag and its name are set independently, and
    /// nothing here keeps them consistent.
    /// </summary>
    public bool IsGL1 { get; set; }
    public bool IsGL2 { get; set; }
    public bool IsGL3 { get; set; }
    public bool IsGL4 { get; set; }
    public bool IsGL5 { get; set; }
    public bool IsGL6 { get; set; }

    /// <summary>
    /// Inv has six slots like GL and follows the same layout of names first, then flags.
    /// </summary>
    public string? Inv1 { get; set; }
    public string? Inv2 { get; set; }
    public string? Inv3 { get; set; }
    public string? Inv4 { get; set; }
    public string? Inv5 { get; set; }
    public string? Inv6 { get; set; }
    /// <summary>
    /// There is one Inv flag per Inv slot, matched by the trailing number and false by default.
    /// </summary>
    public bool IsInv1 { get; set; }
    public bool IsInv2 { get; set; }
    public bool IsInv3 { get; set; }
    public bool IsInv4 { get; set; }
    public bool IsInv5 { get; set; }
    public bool IsInv6 { get; set; }

    /// <summary>
    /// RecDoc has fourteen slots, more than any six- or twelve-slot group, so a loop sized for
    /// another group would miss RecDoc13 and RecDoc14.
    /// </summary>
    public string? RecDoc1 { get; set; }
    public string? RecDoc2 { get; set; }
    public string? RecDoc3 { get; set; }
    public string? RecDoc4 { get; set; }
    public string? RecDoc5 { get; set; }
    public string? RecDoc6 { get; set; }
    public string? RecDoc7 { get; set; }
    public string? RecDoc8 { get; set; }
    public string? RecDoc9 { get; set; }
    public string? RecDoc10 { get; set; }
    public string? RecDoc11 { get; set; }
    public string? RecDoc12 { get; set; }
    public string? RecDoc13 { get; set; }
    public string? RecDoc14 { get; set; }
    /// <summary>
    /// IsRecDoc1 to IsRecDoc14 pair with RecDoc1 to RecDoc14. Adding a slot means adding both a
    /// name and a flag with the same number.
    /// </summary>
    public bool IsRecDoc1 { get; set; }
    public bool IsRecDoc2 { get; set; }
    public bool IsRecDoc3 { get; set; }
    public bool IsRecDoc4 { get; set; }
    public bool IsRecDoc5 { get; set; }
    public bool IsRecDoc6 { get; set; }
    public bool IsRecDoc7 { get; set; }
    public bool IsRecDoc8 { get; set; }
    public bool IsRecDoc9 { get; set; }
    public bool IsRecDoc10 { get; set; }
    public bool IsRecDoc11 { get; set; }
    public bool IsRecDoc12 { get; set; }
    public bool IsRecDoc13 { get; set; }
    public bool IsRecDoc14 { get; set; }

    /// <summary>
    /// PayDoc has twelve slots, two fewer than RecDoc, so the two document groups do not line up
    /// one-to-one past slot twelve.
    /// </summary>
    public string? PayDoc1 { get; set; }
    public string? PayDoc2 { get; set; }
    public string? PayDoc3 { get; set; }
    public string? PayDoc4 { get; set; }
    public string? PayDoc5 { get; set; }
    public string? PayDoc6 { get; set; }
    public string? PayDoc7 { get; set; }
    public string? PayDoc8 { get; set; }
    public string? PayDoc9 { get; set; }
    public string? PayDoc10 { get; set; }
    public string? PayDoc11 { get; set; }
    public string? PayDoc12 { get; set; }
    /// <summary>
    /// The PayDoc flags match the PayDoc names by number and start false.
    /// </summary>
    public bool IsPayDoc1 { get; set; }
    public bool IsPayDoc2 { get; set; }
    public bool IsPayDoc3 { get; set; }
    public bool IsPayDoc4 { get; set; }
    public bool IsPayDoc5 { get; set; }
    public bool IsPayDoc6 { get; set; }
    public bool IsPayDoc7 { get; set; }
    public bool IsPayDoc8 { get; set; }
    public bool IsPayDoc9 { get; set; }
    public bool IsPayDoc10 { get; set; }
    public bool IsPayDoc11 { get; set; }
    public bool IsPayDoc12 { get; set; }

    /// <summary>
    /// Pay has twelve name slots, each nullable.
    /// </summary>
    public string? Pay1 { get; set; }
    public string? Pay2 { get; set; }
    public string? Pay3 { get; set; }
    public string? Pay4 { get; set; }
    public string? Pay5 { get; set; }
    public string? Pay6 { get; set; }
    public string? Pay7 { get; set; }
    public string? Pay8 { get; set; }
    public string? Pay9 { get; set; }
    public string? Pay10 { get; set; }
    public string? Pay11 { get; set; }
    public string? Pay12 { get; set; }
    /// <summary>
    /// IsPay1 to IsPay12 pair with Pay1 to Pay12 by number.
    /// </summary>
    public bool IsPay1 { get; set; }
    public bool IsPay2 { get; set; }
    public bool IsPay3 { get; set; }
    public bool IsPay4 { get; set; }
    public bool IsPay5 { get; set; }
    public bool IsPay6 { get; set; }
    public bool IsPay7 { get; set; }
    public bool IsPay8 { get; set; }
    public bool IsPay9 { get; set; }
    public bool IsPay10 { get; set; }
    public bool IsPay11 { get; set; }
    public bool IsPay12 { get; set; }

    /// <summary>
    /// Rec is the largest group at eighteen slots, while Pay has twelve, so Rec13 to Rec18 have no
    /// Pay equivalent.
    /// </summary>
    public string? Rec1 { get; set; }
    public string? Rec2 { get; set; }
    public string? Rec3 { get; set; }
    public string? Rec4 { get; set; }
    public string? Rec5 { get; set; }
    public string? Rec6 { get; set; }
    public string? Rec7 { get; set; }
    public string? Rec8 { get; set; }
    public string? Rec9 { get; set; }
    public string? Rec10 { get; set; }
    public string? Rec11 { get; set; }
    public string? Rec12 { get; set; }
    public string? Rec13 { get; set; }
    public string? Rec14 { get; set; }
    public string? Rec15 { get; set; }
    public string? Rec16 { get; set; }
    public string? Rec17 { get; set; }
    public string? Rec18 { get; set; }
    /// <summary>
    /// IsRec1 to IsRec18 pair with Rec1 to Rec18 by number and default to false.
    /// </summary>
    public bool IsRec1 { get; set; }
    public bool IsRec2 { get; set; }
    public bool IsRec3 { get; set; }
    public bool IsRec4 { get; set; }
    public bool IsRec5 { get; set; }
    public bool IsRec6 { get; set; }
    public bool IsRec7 { get; set; }
    public bool IsRec8 { get; set; }
    public bool IsRec9 { get; set; }
    public bool IsRec10 { get; set; }
    public bool IsRec11 { get; set; }
    public bool IsRec12 { get; set; }
    public bool IsRec13 { get; set; }
    public bool IsRec14 { get; set; }
    public bool IsRec15 { get; set; }
    public bool IsRec16 { get; set; }
    public bool IsRec17 { get; set; }
    public bool IsRec18 { get; set; }

    /// <summary>
    /// PayLine holds twelve nullable name slots, the same count as RecLine below.
    /// </summary>
    public string? PayLine1 { get; set; }
    public string? PayLine2 { get; set; }
    public string? PayLine3 { get; set; }
    public string? PayLine4 { get; set; }
    public string? PayLine5 { get; set; }
    public string? PayLine6 { get; set; }
    public string? PayLine7 { get; set; }
    public string? PayLine8 { get; set; }
    public string? PayLine9 { get; set; }
    public string? PayLine10 { get; set; }
    public string? PayLine11 { get; set; }
    public string? PayLine12 { get; set; }
    /// <summary>
    /// The PayLine flags pair by number with PayLine1 to PayLine12.
    /// </summary>
    public bool IsPayLine1 { get; set; }
    public bool IsPayLine2 { get; set; }
    public bool IsPayLine3 { get; set; }
    public bool IsPayLine4 { get; set; }
    public bool IsPayLine5 { get; set; }
    public bool IsPayLine6 { get; set; }
    public bool IsPayLine7 { get; set; }
    public bool IsPayLine8 { get; set; }
    public bool IsPayLine9 { get; set; }
    public bool IsPayLine10 { get; set; }
    public bool IsPayLine11 { get; set; }
    public bool IsPayLine12 { get; set; }

    /// <summary>
    /// RecLine holds twelve nullable name slots, mirroring PayLine.
    /// </summary>
    public string? RecLine1 { get; set; }
    public string? RecLine2 { get; set; }
    public string? RecLine3 { get; set; }
    public string? RecLine4 { get; set; }
    public string? RecLine5 { get; set; }
    public string? RecLine6 { get; set; }
    public string? RecLine7 { get; set; }
    public string? RecLine8 { get; set; }
    public string? RecLine9 { get; set; }
    public string? RecLine10 { get; set; }
    public string? RecLine11 { get; set; }
    public string? RecLine12 { get; set; }
    /// <summary>
    /// IsRecLine1 to IsRecLine12 pair with RecLine1 to RecLine12.
    /// </summary>
    public bool IsRecLine1 { get; set; }
    public bool IsRecLine2 { get; set; }
    public bool IsRecLine3 { get; set; }
    public bool IsRecLine4 { get; set; }
    public bool IsRecLine5 { get; set; }
    public bool IsRecLine6 { get; set; }
    public bool IsRecLine7 { get; set; }
    public bool IsRecLine8 { get; set; }
    public bool IsRecLine9 { get; set; }
    public bool IsRecLine10 { get; set; }
    public bool IsRecLine11 { get; set; }
    public bool IsRecLine12 { get; set; }

    /// <summary>
    /// Proj has twelve nullable name slots.
    /// </summary>
    public string? Proj1 { get; set; }
    public string? Proj2 { get; set; }
    public string? Proj3 { get; set; }
    public string? Proj4 { get; set; }
    public string? Proj5 { get; set; }
    public string? Proj6 { get; set; }
    public string? Proj7 { get; set; }
    public string? Proj8 { get; set; }
    public string? Proj9 { get; set; }
    public string? Proj10 { get; set; }
    public string? Proj11 { get; set; }
    public string? Proj12 { get; set; }
    /// <summary>
    /// The Proj flags match Proj1 to Proj12 by number.
    /// </summary>
    public bool IsProj1 { get; set; }
    public bool IsProj2 { get; set; }
    public bool IsProj3 { get; set; }
    public bool IsProj4 { get; set; }
    public bool IsProj5 { get; set; }
    public bool IsProj6 { get; set; }
    public bool IsProj7 { get; set; }
    public bool IsProj8 { get; set; }
    public bool IsProj9 { get; set; }
    public bool IsProj10 { get; set; }
    public bool IsProj11 { get; set; }
    public bool IsProj12 { get; set; }

    /// <summary>
    /// DelRoute has six slots. Each of the four groups with the Del prefix has six.
    /// </summary>
    public string? DelRoute1 { get; set; }
    public string? DelRoute2 { get; set; }
    public string? DelRoute3 { get; set; }
    public string? DelRoute4 { get; set; }
    public string? DelRoute5 { get; set; }
    public string? DelRoute6 { get; set; }
    /// <summary>
    /// IsDelRoute1 to IsDelRoute6 pair with DelRoute1 to DelRoute6.
    /// </summary>
    public bool IsDelRoute1 { get; set; }
    public bool IsDelRoute2 { get; set; }
    public bool IsDelRoute3 { get; set; }
    public bool IsDelRoute4 { get; set; }
    public bool IsDelRoute5 { get; set; }
    public bool IsDelRoute6 { get; set; }

    /// <summary>
    /// DelVehicle has six nullable name slots.
    /// </summary>
    public string? DelVehicle1 { get; set; }
    public string? DelVehicle2 { get; set; }
    public string? DelVehicle3 { get; set; }
    public string? DelVehicle4 { get; set; }
    public string? DelVehicle5 { get; set; }
    public string? DelVehicle6 { get; set; }
    /// <summary>
    /// The DelVehicle flags match DelVehicle1 to DelVehicle6 by number.
    /// </summary>
    public bool IsDelVehicle1 { get; set; }
    public bool IsDelVehicle2 { get; set; }
    public bool IsDelVehicle3 { get; set; }
    public bool IsDelVehicle4 { get; set; }
    public bool IsDelVehicle5 { get; set; }
    public bool IsDelVehicle6 { get; set; }

    /// <summary>
    /// DelDriver has six nullable name slots.
    /// </summary>
    public string? DelDriver1 { get; set; }
    public string? DelDriver2 { get; set; }
    public string? DelDriver3 { get; set; }
    public string? DelDriver4 { get; set; }
    public string? DelDriver5 { get; set; }
    public string? DelDriver6 { get; set; }
    /// <summary>
    /// IsDelDriver1 to IsDelDriver6 pair with DelDriver1 to DelDriver6.
    /// </summary>
    public bool IsDelDriver1 { get; set; }
    public bool IsDelDriver2 { get; set; }
    public bool IsDelDriver3 { get; set; }
    public bool IsDelDriver4 { get; set; }
    public bool IsDelDriver5 { get; set; }
    public bool IsDelDriver6 { get; set; }

    /// <summary>
    /// FA has twelve nullable name slots.
    /// </summary>
    public string? FA1 { get; set; }
    public string? FA2 { get; set; }
    public string? FA3 { get; set; }
    public string? FA4 { get; set; }
    public string? FA5 { get; set; }
    public string? FA6 { get; set; }
    public string? FA7 { get; set; }
    public string? FA8 { get; set; }
    public string? FA9 { get; set; }
    public string? FA10 { get; set; }
    public string? FA11 { get; set; }
    public string? FA12 { get; set; }
    /// <summary>
    /// The FA flags pair by number with FA1 to FA12 and default to false.
    /// </summary>
    public bool IsFA1 { get; set; }
    public bool IsFA2 { get; set; }
    public bool IsFA3 { get; set; }
    public bool IsFA4 { get; set; }
    public bool IsFA5 { get; set; }
    public bool IsFA6 { get; set; }
    public bool IsFA7 { get; set; }
    public bool IsFA8 { get; set; }
    public bool IsFA9 { get; set; }
    public bool IsFA10 { get; set; }
    public bool IsFA11 { get; set; }
    public bool IsFA12 { get; set; }

    /// <summary>
    /// DelMethod has six slots. It comes after FA even though it shares the Del prefix with the
    /// earlier groups.
    /// </summary>
    public string? DelMethod1 { get; set; }
    public string? DelMethod2 { get; set; }
    public string? DelMethod3 { get; set; }
    public string? DelMethod4 { get; set; }
    public string? DelMethod5 { get; set; }
    public string? DelMethod6 { get; set; }
    /// <summary>
    /// IsDelMethod1 to IsDelMethod6 pair with DelMethod1 to DelMethod6.
    /// </summary>
    public bool IsDelMethod1 { get; set; }
    public bool IsDelMethod2 { get; set; }
    public bool IsDelMethod3 { get; set; }
    public bool IsDelMethod4 { get; set; }
    public bool IsDelMethod5 { get; set; }
    public bool IsDelMethod6 { get; set; }

    /// <summary>
    /// A nullable timestamp that stays null unless assigned. It is the only member outside the
    /// paired slot groups.
    /// </summary>
    public DateTime? RowUpdated { get; set; }
}
