/*
 * Holds two [Serializable] records: a URL queued for an indexing check with its status, score and
 * times, and a check task with its send, feedback and run timings. UrlID has the same Guid type as
 * IncludeUrlInfo.id.
 */
using System;

namespace Model
{
    [Serializable]
    public class IncludeUrlInfo
    {
        public Guid id { get; set; }
        
        public string Url { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
       
        public string Status { get; set; }
  
        public string UserName { get; set; }

        public int Score { get; set; }
        public int IncludeType { get; set; }

        public DateTime? CheckTime { get; set; }
        public DateTime? ShotTime { get; set; }
        public string TargetUrl { get; set; }
    }

    [Serializable]
    public class IncludeUrlTaskInfo
    {
        public Guid id { get; set; }
      
        public Guid UrlID { get; set; }
       
        /// <summary>
        /// These times are nullable, so an unset time is null. TaskStartTime and TaskEndTime below
        /// are not nullable and default to DateTime.MinValue instead.
        /// </summary>
        public DateTime? CreateTime { get; set; }
    
        public DateTime? SendTime { get; set; }
     
        public DateTime? FeedbackTime { get; set; }
     
        public string IP { get; set; }
 
        public string ClientNo { get; set; }
 
        public bool IsEnd { get; set; }
   
        public bool IsError { get; set; }
 
        public bool IsSend { get; set; }
     
        public string Error { get; set; }
     
        public DateTime TaskStartTime { get; set; }
       
        public DateTime TaskEndTime { get; set; }
 
        /// <summary>
        /// This value is stored, not computed from TaskStartTime and TaskEndTime, so nothing here
        /// keeps the three values consistent.
        /// </summary>
        public int TaskSeconds { get; set; }
        public string Url { get; set; }
    }
}
