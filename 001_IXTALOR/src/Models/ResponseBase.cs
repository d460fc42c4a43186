/*
 * Holds the outcome of a service call; the error list and the exception slot stay null until a
 * caller sets them.
 */
using System;
using System.Collections.Generic;

namespace IXTALOR.Models
{
    public class ResponseBase
    {
        public ResponseBase()
        {
            
        }

        private AggregateException _aggregateException;

        /// <summary>
        /// Defaults to OK, the enum's zero value, so a new instance reads as success until Status
        /// is set.
        /// </summary>
        public IXTALOR.Enums.ResponseStatus Status { get; set; }  
      
        public AggregateException AggregateException
        {
            get { return (_aggregateException); }

            set { _aggregateException = value; }
        }

        public List<ErrorResponse> ErrorResponse { get; set; }
    
    }
}
