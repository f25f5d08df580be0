/*
 * Reads optional field name records from the repository and copies each one, property by property,
 * into a response object with no conversion. Each numbered property is paired with an Is-prefixed
 * property of the same number. The groups differ in size: GL, Inv, DelRoute, DelVehicle, DelDriver
 * and DelMethod run to 6; PayDoc, Pay, PayLine, RecLine, Proj and FA run to 12; RecDoc runs to 14;
 * and Rec runs to 18. A null repository result becomes an empty sequence. The mapping is deferred
 * until the caller enumerates the result.
 */
using MELRONIX.Application.DTOs.Responses.Common.OptionalFieldNames;
using MELRONIX.Application.IServices.Common.OptionalFieldNames;
using MELRONIX.Domain.Repositories.Common.OptionalFieldNames;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Common.OptionalFieldNames;

/// <summary>
/// Service that orchestrates optional field name retrieval operations.
/// </summary>
public sealed class OptionalFieldNamesService : IOptionalFieldNamesService
{
    /// <summary>
    /// The only dependency; it is set once in the constructor.
    /// </summary>
    private readonly IOptionalFieldNamesRepository _repository;

    public OptionalFieldNamesService(IOptionalFieldNamesRepository repository)
    {
        // A missing repository fails here, at construction, rather than on the first call.
        _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }
    /// <inheritdoc/>
    public async Task<IEnumerable<OptionalFieldNameResponse>> GetOptionalFieldNamesAsync(CancellationToken cancellationToken = default)
    {
        // ConfigureAwait(false) lets the rest of the method continue without returning to the
        // caller's captured context. Only the query is awaited; the mapping is not run here.
        var result = await _repository.GetOptionalFieldNamesAsync(cancellationToken)
                .ConfigureAwait(false);

        // A null result is turned into an empty sequence, so callers never receive null from this
        // method.
        if (result == null)
        {
            // Returns a shared empty sequence rather than allocating a new list.
            return Enumerable.Empty<OptionalFieldNameResponse>();
        }

        // Select is lazy, so nothing is copied until the result is enumerated, and each
        // enumeration builds new response objects. A null record throws during enumeration, not
        // here. The properties are copied by hand, so a property added to both types needs its own
        // line here. Without that line, the response keeps whatever value its type sets at
        // construction.
        return result.Select(record => new OptionalFieldNameResponse
        {
            GL1 = record.GL1,
            GL2 = record.GL2,
            GL3 = record.GL3,
            GL4 = record.GL4,
            GL5 = record.GL5,
            GL6 = record.GL6,

            IsGL1 = record.IsGL1,
            IsGL2 = record.IsGL2,
            IsGL3 = record.IsGL3,
            IsGL4 = record.IsGL4,
            IsGL5 = record.IsGL5,
            IsGL6 = record.IsGL6,

            Inv1 = record.Inv1,
            Inv2 = record.Inv2,
            Inv3 = record.Inv3,
            Inv4 = record.Inv4,
            Inv5 = record.Inv5,
            Inv6 = record.Inv6,

            IsInv1 = record.IsInv1,
            IsInv2 = record.IsInv2,
            IsInv3 = record.IsInv3,
            IsInv4 = record.IsInv4,
            IsInv5 = record.IsInv5,
            IsInv6 = record.IsInv6,

            RecDoc1 = record.RecDoc1,
            RecDoc2 = record.RecDoc2,
            RecDoc3 = record.RecDoc3,
            RecDoc4 = record.RecDoc4,
            RecDoc5 = record.RecDoc5,
            RecDoc6 = record.RecDoc6,
            RecDoc7 = record.RecDoc7,
            RecDoc8 = record.RecDoc8,
            RecDoc9 = record.RecDoc9,
            RecDoc10 = record.RecDoc10,
            RecDoc11 = record.RecDoc11,
            RecDoc12 = record.RecDoc12,
            RecDoc13 = record.RecDoc13,
            RecDoc14 = record.RecDoc14,

            IsRecDoc1 = record.IsRecDoc1,
            IsRecDoc2 = record.IsRecDoc2,
            IsRecDoc3 = record.IsRecDoc3,
            IsRecDoc4 = record.IsRecDoc4,
            IsRecDoc5 = record.IsRecDoc5,
            IsRecDoc6 = record.IsRecDoc6,
            IsRecDoc7 = record.IsRecDoc7,
            IsRecDoc8 = record.IsRecDoc8,
            IsRecDoc9 = record.IsRecDoc9,
            IsRecDoc10 = record.IsRecDoc10,
            IsRecDoc11 = record.IsRecDoc11,
            IsRecDoc12 = record.IsRecDoc12,
            IsRecDoc13 = record.IsRecDoc13,
            IsRecDoc14 = record.IsRecDoc14,

            PayDoc1 = record.PayDoc1,
            PayDoc2 = record.PayDoc2,
            PayDoc3 = record.PayDoc3,
            PayDoc4 = record.PayDoc4,
            PayDoc5 = record.PayDoc5,
            PayDoc6 = record.PayDoc6,
            PayDoc7 = record.PayDoc7,
            PayDoc8 = record.PayDoc8,
            PayDoc9 = record.PayDoc9,
            PayDoc10 = record.PayDoc10,
            PayDoc11 = record.PayDoc11,
            PayDoc12 = record.PayDoc12,

            IsPayDoc1 = record.IsPayDoc1,
            IsPayDoc2 = record.IsPayDoc2,
            IsPayDoc3 = record.IsPayDoc3,
            IsPayDoc4 = record.IsPayDoc4,
            IsPayDoc5 = record.IsPayDoc5,
            IsPayDoc6 = record.IsPayDoc6,
            IsPayDoc7 = record.IsPayDoc7,
            IsPayDoc8 = record.IsPayDoc8,
            IsPayDoc9 = record.IsPayDoc9,
            IsPayDoc10 = record.IsPayDoc10,
            IsPayDoc11 = record.IsPayDoc11,
            IsPayDoc12 = record.IsPayDoc12,

            Pay1 = record.Pay1,
            Pay2 = record.Pay2,
            Pay3 = record.Pay3,
            Pay4 = record.Pay4,
            Pay5 = record.Pay5,
            Pay6 = record.Pay6,
            Pay7 = record.Pay7,
            Pay8 = record.Pay8,
            Pay9 = record.Pay9,
            Pay10 = record.Pay10,
            Pay11 = record.Pay11,
            Pay12 = record.Pay12,

            IsPay1 = record.IsPay1,
            IsPay2 = record.IsPay2,
            IsPay3 = record.IsPay3,
            IsPay4 = record.IsPay4,
            IsPay5 = record.IsPay5,
            IsPay6 = record.IsPay6,
            IsPay7 = record.IsPay7,
            IsPay8 = record.IsPay8,
            IsPay9 = record.IsPay9,
            IsPay10 = record.IsPay10,
            IsPay11 = record.IsPay11,
            IsPay12 = record.IsPay12,

            Rec1 = record.Rec1,
            Rec2 = record.Rec2,
            Rec3 = record.Rec3,
            Rec4 = record.Rec4,
            Rec5 = record.Rec5,
            Rec6 = record.Rec6,
            Rec7 = record.Rec7,
            Rec8 = record.Rec8,
            Rec9 = record.Rec9,
            Rec10 = record.Rec10,
            Rec11 = record.Rec11,
            Rec12 = record.Rec12,
            Rec13 = record.Rec13,
            Rec14 = record.Rec14,
            Rec15 = record.Rec15,
            Rec16 = record.Rec16,
            Rec17 = record.Rec17,
            Rec18 = record.Rec18,

            IsRec1 = record.IsRec1,
            IsRec2 = record.IsRec2,
            IsRec3 = record.IsRec3,
            IsRec4 = record.IsRec4,
            IsRec5 = record.IsRec5,
            IsRec6 = record.IsRec6,
            IsRec7 = record.IsRec7,
            IsRec8 = record.IsRec8,
            IsRec9 = record.IsRec9,
            IsRec10 = record.IsRec10,
            IsRec11 = record.IsRec11,
            IsRec12 = record.IsRec12,
            IsRec13 = record.IsRec13,
            IsRec14 = record.IsRec14,
            IsRec15 = record.IsRec15,
            IsRec16 = record.IsRec16,
            IsRec17 = record.IsRec17,
            IsRec18 = record.IsRec18,

            PayLine1 = record.PayLine1,
            PayLine2 = record.PayLine2,
            PayLine3 = record.PayLine3,
            PayLine4 = record.PayLine4,
            PayLine5 = record.PayLine5,
            PayLine6 = record.PayLine6,
            PayLine7 = record.PayLine7,
            PayLine8 = record.PayLine8,
            PayLine9 = record.PayLine9,
            PayLine10 = record.PayLine10,
            PayLine11 = record.PayLine11,
            PayLine12 = record.PayLine12,

            IsPayLine1 = record.IsPayLine1,
            IsPayLine2 = record.IsPayLine2,
            IsPayLine3 = record.IsPayLine3,
            IsPayLine4 = record.IsPayLine4,
            IsPayLine5 = record.IsPayLine5,
            IsPayLine6 = record.IsPayLine6,
            IsPayLine7 = record.IsPayLine7,
            IsPayLine8 = record.IsPayLine8,
            IsPayLine9 = record.IsPayLine9,
            IsPayLine10 = record.IsPayLine10,
            IsPayLine11 = record.IsPayLine11,
            IsPayLine12 = record.IsPayLine12,

            RecLine1 = record.RecLine1,
            RecLine2 = record.RecLine2,
            RecLine3 = record.RecLine3,
            RecLine4 = record.RecLine4,
            RecLine5 = record.RecLine5,
            RecLine6 = record.RecLine6,
            RecLine7 = record.RecLine7,
            RecLine8 = record.RecLine8,
            RecLine9 = record.RecLine9,
            RecLine10 = record.RecLine10,
            RecLine11 = record.RecLine11,
            RecLine12 = record.RecLine12,

            IsRecLine1 = record.IsRecLine1,
            IsRecLine2 = record.IsRecLine2,
            IsRecLine3 = record.IsRecLine3,
            IsRecLine4 = record.IsRecLine4,
            IsRecLine5 = record.IsRecLine5,
            IsRecLine6 = record.IsRecLine6,
            IsRecLine7 = record.IsRecLine7,
            IsRecLine8 = record.IsRecLine8,
            IsRecLine9 = record.IsRecLine9,
            IsRecLine10 = record.IsRecLine10,
            IsRecLine11 = record.IsRecLine11,
            IsRecLine12 = record.IsRecLine12,

            Proj1 = record.Proj1,
            Proj2 = record.Proj2,
            Proj3 = record.Proj3,
            Proj4 = record.Proj4,
            Proj5 = record.Proj5,
            Proj6 = record.Proj6,
            Proj7 = record.Proj7,
            Proj8 = record.Proj8,
            Proj9 = record.Proj9,
            Proj10 = record.Proj10,
            Proj11 = record.Proj11,
            Proj12 = record.Proj12,

            IsProj1 = record.IsProj1,
            IsProj2 = record.IsProj2,
            IsProj3 = record.IsProj3,
            IsProj4 = record.IsProj4,
            IsProj5 = record.IsProj5,
            IsProj6 = record.IsProj6,
            IsProj7 = record.IsProj7,
            IsProj8 = record.IsProj8,
            IsProj9 = record.IsProj9,
            IsProj10 = record.IsProj10,
            IsProj11 = record.IsProj11,
            IsProj12 = record.IsProj12,

            DelRoute1 = record.DelRoute1,
            DelRoute2 = record.DelRoute2,
            DelRoute3 = record.DelRoute3,
            DelRoute4 = record.DelRoute4,
            DelRoute5 = record.DelRoute5,
            DelRoute6 = record.DelRoute6,

            IsDelRoute1 = record.IsDelRoute1,
            IsDelRoute2 = record.IsDelRoute2,
            IsDelRoute3 = record.IsDelRoute3,
            IsDelRoute4 = record.IsDelRoute4,
            IsDelRoute5 = record.IsDelRoute5,
            IsDelRoute6 = record.IsDelRoute6,

            DelVehicle1 = record.DelVehicle1,
            DelVehicle2 = record.DelVehicle2,
            DelVehicle3 = record.DelVehicle3,
            DelVehicle4 = record.DelVehicle4,
            DelVehicle5 = record.DelVehicle5,
            DelVehicle6 = record.DelVehicle6,

            IsDelVehicle1 = record.IsDelVehicle1,
            IsDelVehicle2 = record.IsDelVehicle2,
            IsDelVehicle3 = record.IsDelVehicle3,
            IsDelVehicle4 = record.IsDelVehicle4,
            IsDelVehicle5 = record.IsDelVehicle5,
            IsDelVehicle6 = record.IsDelVehicle6,

            DelDriver1 = record.DelDriver1,
            DelDriver2 = record.DelDriver2,
            DelDriver3 = record.DelDriver3,
            DelDriver4 = record.DelDriver4,
            DelDriver5 = record.DelDriver5,
            DelDriver6 = record.DelDriver6,

            IsDelDriver1 = record.IsDelDriver1,
            IsDelDriver2 = record.IsDelDriver2,
            IsDelDriver3 = record.IsDelDriver3,
            IsDelDriver4 = record.IsDelDriver4,
            IsDelDriver5 = record.IsDelDriver5,
            IsDelDriver6 = record.IsDelDriver6,

            FA1 = record.FA1,
            FA2 = record.FA2,
            FA3 = record.FA3,
            FA4 = record.FA4,
            FA5 = record.FA5,
            FA6 = record.FA6,
            FA7 = record.FA7,
            FA8 = record.FA8,
            FA9 = record.FA9,
            FA10 = record.FA10,
            FA11 = record.FA11,
            FA12 = record.FA12,

            IsFA1 = record.IsFA1,
            IsFA2 = record.IsFA2,
            IsFA3 = record.IsFA3,
            IsFA4 = record.IsFA4,
            IsFA5 = record.IsFA5,
            IsFA6 = record.IsFA6,
            IsFA7 = record.IsFA7,
            IsFA8 = record.IsFA8,
            IsFA9 = record.IsFA9,
            IsFA10 = record.IsFA10,
            IsFA11 = record.IsFA11,
            IsFA12 = record.IsFA12,

            DelMethod1 = record.DelMethod1,
            DelMethod2 = record.DelMethod2,
            DelMethod3 = record.DelMethod3,
            DelMethod4 = record.DelMethod4,
            DelMethod5 = record.DelMethod5,
            DelMethod6 = record.DelMethod6,

            IsDelMethod1 = record.IsDelMethod1,
            IsDelMethod2 = record.IsDelMethod2,
            IsDelMethod3 = record.IsDelMethod3,
            IsDelMethod4 = record.IsDelMethod4,
            IsDelMethod5 = record.IsDelMethod5,
            IsDelMethod6 = record.IsDelMethod6,
        });
    }
}
