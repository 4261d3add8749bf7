/*
 * Assembles cumulative lab findings for one result: the tests it contains, how they are laid out
 * in sections and groups, and the values other results hold for the same tests, forming a matrix
 * of tests by results. GetCumResultData loads the result, walks its detail sections and groups,
 * and for each entry asks for the patient's value trend for that test with the result's lab date.
 * It then loads every further result a trend names. The CumResultData maps share keys: a test
 * Ident links Tests, TestStructure and MatrixValues; a value Id links MatrixValues to Values; a
 * result Id in a matrix key links to Results. Results is rebuilt at the end in ResultInfo order,
 * newest first.
 */
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Components;
using fenlaNex.Core.Service.V1.Result;
using labGate_mobile.Android;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Api
{
    public class ResultData : ApiData
    {
        /// <summary>
        /// Output of GetCumResultData. The constructor creates every map empty, so the filling loop
        /// can test and add without null checks.
        /// </summary>
        public class CumResultData
        {
            public CumResultData()
            {
                Tests = new Dictionary<string, TestInfo>();
                TestStructure = new Dictionary<string, Dictionary<string, IList<string>>>();
                GroupNames = new Dictionary<string, string>();
                Results = new Dictionary<int, ResultInfo>();
                Values = new Dictionary<int, ValueInfo>();
                MatrixValues = new Dictionary<string, int>();
            }

            public GetByIdResponse.PatientInfo Patient { get; set; }

            /// <summary>
            /// Keyed by test Ident, with one TestInfo per distinct test across the current result
            /// and its trends.
            /// </summary>
            public Dictionary<string, TestInfo> Tests { get; set; }
            public Dictionary<string, string> GroupNames { get; set; }
            /// <summary>
            /// Maps a section key to group idents and each group to its test idents in first-seen
            /// order. It gives the display layout, while the test details live in Tests.
            /// </summary>
            public Dictionary<string, Dictionary<string, IList<string>>> TestStructure { get; set; }
            /// <summary>
            /// Keyed by result Id. After the build it holds the current result plus every result
            /// named by a trend, inserted newest first.
            /// </summary>
            public Dictionary<int, ResultInfo> Results { get; set; }
            public Dictionary<int, ValueInfo> Values { get; set; }
            /// <summary>
            /// Key is test Ident + "#/#" + result Id, and the value is a key into Values. For
            /// example, test "HB" with value 503 in result 17 is stored as "HB#/#17" mapped to 503.
            /// A missing key means that test has no value in that result.
            /// </summary>
            public Dictionary<string, int> MatrixValues { get; set; }

        }

        public class TestInfo
        {
            public string Ident { get; set; }
            public string Name { get; set; }
            public double? NormalLow { get; set; }
            public double? NormalHigh { get; set; }
            /// <summary>
            /// Filled from the first source that yields non-blank text: the reference range
            /// computed from an entry, otherwise a trend's NormalText.
            /// </summary>
            public string ReferenzBereichText { get; set; }
            public string Unit { get; set; }
        }

        public class ValueInfo
        {
            public int Id { get; set; }
            public string ValueText { get; set; }
            public double? Value { get; set; }
            public string PatoFlag { get; set; }
        }

        public class ResultInfo : IComparable<ResultInfo>
        {


            public int ResultId { get; set; }

            public DateTime? LabDate { get; set; }
            public DateTime? ReportDate { get; set; }
            public string LabNo { get; set; }

            /// <summary>
            /// Orders newest first. It compares LabDate when both sides have one, then ReportDate
            /// when that left a tie and both have one, and negates the outcome. When both LabNo
            /// values are non-empty, their ordinal comparison replaces the date outcome entirely.
            /// </summary>
            public int CompareTo(ResultInfo other)
            {
                if (other != null)
                {
                    int returnValue = 0;

                    if (LabDate != null && other.LabDate != null)
                    {
                        if (LabDate != null && other.LabDate != null)
                        {
                            returnValue = LabDate.Value.CompareTo(other.LabDate.Value);
                        }
                    }

                    if (returnValue == 0)
                    {
                        if (ReportDate != null && other.ReportDate != null)
                        {
                            if (ReportDate != null && other.ReportDate != null)
                            {
                                returnValue = ReportDate.Value.CompareTo(other.ReportDate.Value);
                            }
                        }                      
                    }
                    if (!string.IsNullOrEmpty(LabNo) && !string.IsNullOrEmpty(other.LabNo))
                    {
                        returnValue = string.Compare(LabNo, other.LabNo, StringComparison.Ordinal);
                    }

                    // Negation turns ascending into descending. For example, "A10" vs "A9"
                    // compares ordinally as less because '1' < '9', so after negation "A9" sorts
                    // first.
                    return returnValue * -1;
                }
                else
                {
                    // A non-null instance compared with null returns -1, which places it before
                    // the null.
                    return -1;
                }
            }
        }


        private ILogger Logger = LoggingFactory.GetLogger(typeof(ResultData));


        public ResultData(Core.Api.ICoreFramework core) : base(core)
        {
        }

        /// <summary>
        /// Makes, all synchronously, one GetById call, one GetResultDetails call, one GetValueTrend
        /// call per detail entry, and one more GetById for each further result found in trends.
        /// </summary>
        private CumResultData GetCumResultData(int resultId)
        {
            CumResultData data = new CumResultData();

            // Loaded once and reused both for the matrix keys of current entries and when a trend
            // points back to this result.
            GetByIdResponse result = this.Core.Result.GetById(resultId);
            data.Patient = result.Result.Patient;

            // The current result is registered first, so trend values that belong to it never
            // cause another GetById. The dictionary is still empty here, so Add cannot hit a
            // duplicate key.
            data.Results.Add(result.Result.Id, new ResultInfo()
            {
                ResultId = result.Result.Id,
                LabNo = result.Result.LabNo,
                LabDate = result.Result.LabDate,
                ReportDate = result.Result.ReportDate
            });

            GetResultDetailResponse resultDetails = this.Core.Result.GetResultDetails(resultId, false);

            // Nested walk from section to group to entry. Each entry updates every map of data.
            foreach (KeyValuePair<string, Dictionary<string, GetResultDetailResponseTestGroup>> resultSectionEntry in resultDetails.ResultSections)
            {
                string resultSection = resultSectionEntry.Key;
                Dictionary<string, GetResultDetailResponseTestGroup> resultGroups = resultDetails.ResultSections[resultSection];

                this.Logger.Trace(String.Format("RS-Key:{0} {1} Count={2}", resultSection, resultSectionEntry.ToString(), resultGroups.Count));
                foreach (string resultGroupIdent in resultGroups.Keys)
                {
                    this.Logger.Trace(" RGI-Key:" + resultGroupIdent + " Name=" + resultGroups[resultGroupIdent].Name);
                    foreach (GetResultDetailResponseResultEntry entry in resultGroups[resultGroupIdent].Results)
                    {
                        
                        this.Logger.Trace(String.Format("  ID:{0} DATA={1} {2} {3}", entry.Id,entry.Test.Name,entry.ValueText, entry.Value));

                        // The first entry for a test Ident creates its TestInfo. Later entries
                        // with the same Ident, in other groups or sections, reuse it.
                        if(!data.Tests.ContainsKey(entry.Test.Ident))
                        {
                            this.Logger.Trace("AddTest:" + entry.Test.Ident);
                            data.Tests.Add(entry.Test.Ident, new TestInfo()
                            {
                                Ident = entry.Test.Ident,
                                Name = entry.Test.Name,
                                NormalLow = entry.NormalLow,
                                NormalHigh = entry.NormalHigh,
                                Unit = entry.Unit
                            });
                        }

                        TestInfo test = data.Tests[entry.Test.Ident];
                        // While the reference text is still blank, each entry recomputes it and
                        // also overwrites NormalLow, NormalHigh and Unit. The limits and unit
                        // therefore come from the same entry that first yields non-blank text.
                        if(string.IsNullOrWhiteSpace(test.ReferenzBereichText))
                        {
                            test.ReferenzBereichText = DisplayUtils.CalculateRefernceRangeNormalText(entry.NormalLow, entry.NormalHigh,
                                                     entry.NormalText, "", entry.Notes);
                            test.NormalLow = entry.NormalLow;
                            test.NormalHigh = entry.NormalHigh;
                            test.Unit = entry.Unit;
                        }

                        // Group names are keyed by group ident alone, so the same ident in two
                        // sections keeps the first name seen.
                        if (!data.GroupNames.ContainsKey(resultGroupIdent))
                        {
                            data.GroupNames.Add(resultGroupIdent, resultGroups[resultGroupIdent].Name);
                        }


                        // Inner dictionaries and lists are created on demand, so the structure
                        // holds only sections and groups that have at least one entry.
                        if (!data.TestStructure.ContainsKey(resultSection))
                        {
                            data.TestStructure.Add(resultSection, new Dictionary<string, IList<string>>());
                        }
                        if(!data.TestStructure[resultSection].ContainsKey(resultGroupIdent))
                        {
                            data.TestStructure[resultSection].Add(resultGroupIdent, new List<string>());
                        }

                        // List.Contains keeps each test once per group while preserving first-seen
                        // order.
                        if(!data.TestStructure[resultSection][resultGroupIdent].Contains(entry.Test.Ident))
                        {
                            data.TestStructure[resultSection][resultGroupIdent].Add(entry.Test.Ident);
                        }

                        // The first entry with a given value Id wins; later duplicates are
                        // ignored.
                        if (!data.Values.ContainsKey(entry.Id))
                        {
                            data.Values.Add(entry.Id, new ValueInfo()
                            {
                                Id = entry.Id,
                                Value = entry.Value,
                                ValueText = entry.ValueText,
                                PatoFlag = entry.PathoFlag
                            });
                        }

                        // Links this test to its value in the current result.
                        string matrixKey = entry.Test.Ident + "#/#" + result.Result.Id.ToString();
                        if (!data.MatrixValues.ContainsKey(matrixKey))
                        {
                            data.MatrixValues.Add(matrixKey, entry.Id);
                        }

                        // Trend history for this test of the patient, requested once per entry.
                        // The same test appearing in several groups is requested again each time.
                        IList<GetValueTrendResponse> trends = this.Core.Result.GetValueTrend(result.Result.PatientId,
                                                                            entry.Test.Ident, null, result.Result.LabDate);
                        
                        this.Logger.Debug(String.Format("   Test: {0}#{1}#{2} Count={3}",entry.Test.Id, entry.Test.Ident, entry.Test.Name, trends.Count));

                        foreach (GetValueTrendResponse trend in trends)
                        {
                            this.Logger.Debug(String.Format("   OldID:{0} ResultId={1} DATA={2} {3} {4} {5}", trend.Id,trend.ResultId, trend.ReceiveDateTime, trend.ValueText, trend.Value, trend.Comment));
                          

                            // Trend values share the Values map with current entries. An Id
                            // already present is not replaced.
                            if (!data.Values.ContainsKey(trend.Id))
                            {
                                data.Values.Add(trend.Id, new ValueInfo()
                                {
                                    Id = trend.Id,
                                    Value = trend.Value,
                                    ValueText = trend.ValueText,
                                    PatoFlag = trend.PathoFlag
                                });
                            }

                            // Each result named by a trend is fetched and recorded once. Trends of
                            // later tests that name it find it already in Results.
                            if (!data.Results.ContainsKey(trend.ResultId))
                            {
                                GetByIdResponse oldresult = result;
                                if (oldresult.Result.Id != trend.ResultId)
                                {
                                    oldresult = this.Core.Result.GetById(trend.ResultId);
                                }
                                data.Results.Add(oldresult.Result.Id, new ResultInfo()
                                {
                                    ResultId = oldresult.Result.Id,
                                    LabNo = oldresult.Result.LabNo,
                                    LabDate = oldresult.Result.LabDate,
                                    ReportDate = oldresult.Result.ReportDate
                                });
                            }

                            // A trend's NormalText fills the reference text only when no entry
                            // produced one.
                            if (string.IsNullOrWhiteSpace(test.ReferenzBereichText))
                            {
                                test.ReferenzBereichText = trend.NormalText;
                            }



                            // Matrix cell for this test in the trend's result. The first writer
                            // wins, so a cell already set from a current entry keeps its value Id.
                            matrixKey = entry.Test.Ident + "#/#" + trend.ResultId.ToString();
                            if (!data.MatrixValues.ContainsKey(matrixKey))
                            {
                                data.MatrixValues.Add(matrixKey, trend.Id);
                            }
                        }
                    }
                }
            }

            // Copies the results out and sorts them with ResultInfo.CompareTo, newest first.
            List<ResultInfo> resultsList = new List<ResultInfo>(data.Results.Values);
            resultsList.Sort();

            // Results is refilled in sorted sequence. With no removals after Clear, Dictionary
            // enumerates its entries in this insertion order.
            data.Results.Clear();
            foreach(ResultInfo info in resultsList)
            {
                data.Results.Add(info.ResultId, info);
            }

            return data;
        }

        /// <summary>
        /// Runs the whole synchronous build on a thread-pool thread. Core-call exceptions surface
        /// when the task is awaited.
        /// </summary>
        public Task<CumResultData> GetCumResultDataAsync(int resultId)
        {
            return Task.Run(() => GetCumResultData(resultId));
        }
    }
}
