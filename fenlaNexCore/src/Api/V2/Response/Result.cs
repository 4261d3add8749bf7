using System;
using System.Collections.Generic;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Components;

namespace fenlaNex.Core.Api.V2.Response
{
    /// <summary>
    /// State of a result. The clients use two sets of names; Order, Final and Incoming are the
    /// same values as Unknown, Complete and PreResult.
    /// </summary>
    public enum ResultType
    {
        Unknown = 0,
        Complete = 1,
        Interim = 2,
        PreResult = 3,
        Additional = 4,
        Archive = 5,
        Order = Unknown,
        Final = Complete,
        Incoming = PreResult
    }

    /// <summary>
    /// The patient of a result.
    /// </summary>
    public class PatientData
    {
        public int Id { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public DateZero DateOfBirth { get; set; }
        public Gender Gender { get; set; }
    }

    /// <summary>
    /// One entry of a result list (search and newest results).
    /// </summary>
    public class GetNewestResultResponse
    {
        public int Id { get; set; }
        public PatientData Patient { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public int? Age { get; set; }
        public bool IsFavorite { get; set; }
        public bool IsPatho { get; set; }
        public bool Urgent { get; set; }
        public bool Viewed { get; set; }
        public DateTime? LaboratoryDate { get; set; }
        public DateTime? ReportDate { get; set; }
        public string LaboratoryNumber { get; set; }
        public ResultType Type { get; set; }
        public TypeOfResult TypeOfResult { get; set; }
        public string Diagnosis { get; set; }
        public string Notes { get; set; }
    }

    /// <summary>
    /// The values of a result: section key, then group ident, then the group with its entries.
    /// </summary>
    public class GetResultDetailResponse
    {
        public Dictionary<string, Dictionary<string, GetResultDetailResponseTestGroup>> ResultSections { get; set; }
        public GetResultDetailResponseLaboratory Laboratory { get; set; }
        public SenderInfoResponse Sender { get; set; }
        public List<GetResultDetailResponseMaterial> UsedMaterials { get; set; }
        public List<GetResultDetailResponseDocument> Documents { get; set; }
    }

    public class GetResultDetailResponseTestGroup
    {
        public string Name { get; set; }
        public List<GetResultDetailResponseResultEntry> Results { get; set; }
    }

    /// <summary>
    /// One value of a result with its reference range; PathoFlag is "+", "++", "-", "--" or a text.
    /// </summary>
    public class GetResultDetailResponseResultEntry
    {
        public int Id { get; set; }
        public GetResultDetailResponseTest Test { get; set; }
        public double? Value { get; set; }
        public string ValueText { get; set; }
        public string Unit { get; set; }
        public double? NormalLow { get; set; }
        public double? NormalHigh { get; set; }
        public string NormalText { get; set; }
        public string Notes { get; set; }
        public string PathoFlag { get; set; }
    }

    public class GetResultDetailResponseTest
    {
        public int Id { get; set; }
        public string Ident { get; set; }
        public string Name { get; set; }
    }

    public class GetResultDetailResponseMaterial
    {
        public string Name { get; set; }
        public string Ident { get; set; }
    }

    /// <summary>
    /// A document of a result; Content (the file bytes) comes only from GetDocument.
    /// </summary>
    public class GetResultDetailResponseDocument
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Extenstion { get; set; }
        public byte[] Content { get; set; }
    }

    public class GetResultDetailResponseLaboratory
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Fax { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Website { get; set; }
    }

    public class SenderInfoResponse { }

    /// <summary>
    /// One earlier value of a test of a patient.
    /// </summary>
    public class GetValueTrendResponse
    {
        public int Id { get; set; }
        public int ResultId { get; set; }
        public DateTime? ReceiveDateTime { get; set; }
        public double? Value { get; set; }
        public string ValueText { get; set; }
        public string Unit { get; set; }
        public double? NormalLow { get; set; }
        public double? NormalHigh { get; set; }
        public string NormalText { get; set; }
        public string PathoFlag { get; set; }
        public string Comment { get; set; }
    }
}
