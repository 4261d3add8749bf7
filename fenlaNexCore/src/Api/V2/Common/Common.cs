namespace fenlaNex.Core.Api.V2.Common
{
    /// <summary>
    /// Gender of a patient. The third value has several spellings in the clients; they are one value.
    /// </summary>
    public enum Gender
    {
        Unknown = 0,
        Male = 1,
        Female = 2,
        Diverse = 3,
        male = Male,
        female = Female,
        Divers = Diverse,
        divers = Diverse,
        Neutral = Diverse,
        Other = Diverse
    }

    /// <summary>
    /// Layout engine the server renders documents and views for.
    /// </summary>
    public enum LayoutEngine
    {
        None,
        Auto,
        ExtXhtml
    }

    /// <summary>
    /// Format of documents the server produces.
    /// </summary>
    public enum DocumentFormat
    {
        None,
        Pdf
    }

    /// <summary>
    /// Unit of an age limit of a normal range.
    /// </summary>
    public enum AgeType
    {
        None,
        Day,
        Week,
        Month,
        Year
    }

    /// <summary>
    /// Kind of a result: laboratory, microbiology or laboratory community (Lg).
    /// </summary>
    public enum TypeOfResult
    {
        Lab,
        Micro,
        Lg
    }

    /// <summary>
    /// The push notification switches of a user.
    /// </summary>
    public class PushProperties
    {
        public bool PushNormal { get; set; }
        public bool PushUrgent { get; set; }
        public bool PushConfirmable { get; set; }
        public bool PushPatho { get; set; }
        public bool PushHighPatho { get; set; }
        public bool PushNews { get; set; }
    }
}
