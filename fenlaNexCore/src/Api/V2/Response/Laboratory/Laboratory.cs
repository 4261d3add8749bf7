/*
 * Response bodies of the V2 laboratory calls: a paged request directory, one laboratory message,
 * and the details of one directory request. The details type nests lists of materials, methods,
 * normal ranges and tests, plus one service-location address, each a plain class of its own.
 * Nullable numbers such as quantities, ages, limits and InitialDays let a value be missing instead
 * of 0. Lists stay null unless they are filled.
 */
using System;
using System.Collections.Generic;
using fenlaNex.Core.Api.V2.Common;

namespace fenlaNex.Core.Api.V2.Response.Laboratory
{
    /// <summary>
    /// One page of the request directory; DataCount is the number of all matching requests.
    /// </summary>
    public class GetRequestDirectoryResponse
    {
        public List<RequestDirectoryEntry> Requests { get; set; }
        /// <summary>
        /// DataCount can be larger than Requests.Count. For example, a page of 20 entries out of
        /// 120 matches has DataCount 120.
        /// </summary>
        public int DataCount { get; set; }
    }

    public class RequestDirectoryEntry
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Ident { get; set; }
    }

    public class GetLaboratoryMessageResponse
    {
        public LaboratoryMessage Message { get; set; }
    }

    /// <summary>
    /// A message between the user (Name) and the laboratory about a result.
    /// </summary>
    public class LaboratoryMessage
    {
        public string Name { get; set; }
        public DateTime Created { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// The details of an orderable request (analysis) of the request directory.
    /// </summary>
    public class GetRequestDirectoryRequestDetailsResponse
    {
        public string Name { get; set; }
        public string Ident { get; set; }
        public string LaboratorySection { get; set; }
        public List<GetRequestDirectoryRequestDetailsMaterial> Materials { get; set; }
        public string TakingHint { get; set; }
        public GetRequestDirectoryRequestDetailsAddress ServiceLocation { get; set; }
        public string Preanalytics { get; set; }
        public string ClinicalIndication { get; set; }
        public List<GetRequestDirectoryRequestDetailsMethod> Methods { get; set; }
        /// <summary>
        /// InitialDays is null when no number of days is given.
        /// </summary>
        public int? InitialDays { get; set; }
        public List<GetRequestDirectoryRequestDetailsNormalRange> NormalRanges { get; set; }
        public string Assessment { get; set; }
        /// <summary>
        /// The element type name is kept as it stands, because with default serialization type and
        /// member names shape the JSON and the code that refers to it.
        /// </summary>
        public List<GetRequestDirectoryRequestDetialsTest> Tests { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsMaterial
    {
        public string Name { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// The quantity is measured in Unit and is null when none is stated. With default
        /// serialization this property name is also the JSON name, so renaming it changes the wire
        /// format.
        /// </summary>
        public double? RequiredQunatity { get; set; }
        public string Transport { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsAddress
    {
        public string Name { get; set; }
        public string Street { get; set; }
        public string Number { get; set; }
        public string CountryCode { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsMethod
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    public class GetRequestDirectoryRequestDetailsNormalRange
    {
        /// <summary>
        /// Gender cannot be null, so a range has a Gender value even when GenderIndependent is set.
        /// </summary>
        public Gender Gender { get; set; }
        public bool GenderIndependent { get; set; }
        /// <summary>
        /// Each age bound is a pair: AgeMinType goes with AgeMinValue, and AgeMaxType goes with
        /// AgeMaxValue. A null value is a bound left unset on that side.
        /// </summary>
        public AgeType AgeMinType { get; set; }
        public AgeType AgeMaxType { get; set; }
        public int? AgeMinValue { get; set; }
        public int? AgeMaxValue { get; set; }
        /// <summary>
        /// NormalText is a text form next to the numeric MinValue and MaxValue, and each of these
        /// can be set on its own.
        /// </summary>
        public string NormalText { get; set; }
        public double? MinValue { get; set; }
        public double? MaxValue { get; set; }
        public string Unit { get; set; }
    }

    public class GetRequestDirectoryRequestDetialsTest
    {
        public string Name { get; set; }
        public string Ident { get; set; }
        public string LaboratorySection { get; set; }
    }
}
