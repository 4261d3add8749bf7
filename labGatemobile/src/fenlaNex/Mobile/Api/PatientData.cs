/*
 * Builds a sorted patient list without duplicates by asking the core framework for every sender
 * and then for each sender's patients. The nested PatientsList lets a cache refresh that list
 * through GetUpdateData, which always asks for the unfiltered list. GetPatientsListAsync runs the
 * same work on the thread pool with an optional last-name filter. Each call makes one sender
 * request plus one patient request per sender that is not skipped.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Components;
using fenlaNex.Core.Service.V1.Patient;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Telvenor.Core.Logging;

namespace fenlaNex.Mobile.Api
{
    public class PatientData : ApiData
    {
        

        private ILogger Logger = LoggingFactory.GetLogger(typeof(PatientData));

        /// <summary>
        /// Adapter handed to the cache. It holds the owning PatientData so it can reach the private
        /// list builder.
        /// </summary>
        public class PatientsList : Cache.ICacheUpdateable<List<GetByIdResponse.PatientInfo>>
        {
            private PatientData PatData;

            public PatientsList(PatientData patData)
            {
                PatData = patData;
            }          

            public List<GetByIdResponse.PatientInfo> GetUpdateData()
            {
                // An empty filter makes the IsNullOrEmpty check skip the last-name test, so every
                // patient of every fetched sender is returned.
                return PatData.GetPatientsList("");
            }
        }
        public PatientsList List { get; private set; }


        public PatientData(ICoreFramework core) : base(core)
        {
            List = new PatientsList(this);
        }

        private List<GetByIdResponse.PatientInfo> GetPatientsList(string filter)
        {
            this.Logger.Debug("GetPatientsList Filter=" + filter);

            fenlaNex.Core.Service.V1.Sender.GetListResponse senderList = this.Core.Sender.GetList();

            List<GetByIdResponse.PatientInfo> patList = new List<GetByIdResponse.PatientInfo>();

            int senderCount = 0;

            foreach (fenlaNex.Core.Service.V1.Sender.GetByIdResponse.SenderInfo sender in senderList.Entries)
            {
                senderCount++;


                // The patients of the sender with this Id are never fetched. The sender still
                // increments senderCount.
                if (sender.Id == 32775)
                {
                    continue;
                }

                this.Logger.Debug("Patients for Sender " + sender.Id.ToString());

                GetListBySenderIdResponse senderPatientList = this.Core.Patient.GetListBySenderId(sender.Id);
                this.Logger.Debug("Count of Patients for Sender:" + senderPatientList.Entries.Length.ToString());

                foreach (GetByIdResponse.PatientInfo pat in senderPatientList.Entries)
                {
                    bool addPat = true;
                    if (!string.IsNullOrEmpty(filter))
                    {
                        // Case-insensitive substring match on the last name. For example, filter
                        // "mei" keeps both "Meier" and "Obermeier". A patient whose Lastname is
                        // null throws here.
                        if (!pat.Lastname.ToLower().Contains(filter.ToLower()))
                        {
                            addPat = false;
                        }
                    }

                    // A patient listed under several senders is added only once, as first seen.
                    // Exists is a linear scan, so the cost grows with the square of the patient
                    // count.
                    if (addPat == true && !patList.Exists(obj => obj.Id == pat.Id))
                    {
                        patList.Add(pat);
                    }


                }

            }

            this.Logger.Debug("Count of Patients:" + patList.Count);

            // Sorts by the text key "Lastname/Firstname/Date". A missing first name becomes "-"
            // and a date equal to DateZero.Value becomes empty, so "Meier/-/" and "Meier/Anna/..."
            // are compared. The date is compared as short-date text in the current culture, not as
            // a date value.
            patList.Sort(delegate (GetByIdResponse.PatientInfo x, GetByIdResponse.PatientInfo y)
            {
                string sortKeyX = x.Lastname + "/" +
                        ((!string.IsNullOrEmpty(x.Firstname))?x.Firstname:"-") + "/" +
                        ((x.DateOfBirth != DateZero.Value)?x.DateOfBirth.ToShortDateString():"");
                string sortKeyY = y.Lastname + "/" +
                        ((!string.IsNullOrEmpty(y.Firstname)) ? y.Firstname : "-") + "/" +
                        ((y.DateOfBirth != DateZero.Value) ? y.DateOfBirth.ToShortDateString() : "");

                return sortKeyX.CompareTo(sortKeyY);
            });


            return patList;
        }

        /// <summary>
        /// Runs the synchronous build on a thread-pool thread. Exceptions from the core calls
        /// surface when the returned task is awaited.
        /// </summary>
        public Task<List<GetByIdResponse.PatientInfo>> GetPatientsListAsync(string filter)
        {
            return Task.Run(() => GetPatientsList(filter));
        }
    }
}
