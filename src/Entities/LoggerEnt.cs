/*
 * Defines the log entry as a nested Root entity keyed by type, group, date and code. It also
 * carries optional detail, option, gateway, session, status, message and notification-date fields.
 * New fills missing arguments with defaults, and Equals with GetHashCode compare only the four key
 * fields. Unlike the other entities here, Root implements IBaseEnt.RootChange rather than
 * IStatusCtrl.
 */
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRADANOR.LibManager.Entities
{
    public class LoggerEnt
    {
        public LoggerEnt()
        {
        }

        [TableName("LOGGERS"), FileName(nameof(LoggerEnt)), CollectionName("loggers"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, ILoggerEnt.Root, IBaseEnt.RootChange
        {
            [Column, Key]
            public ILoggerEnt.LoggerType Type { get; set; }
            [Column, Key]
            public ILoggerEnt.GroupType Group { get; set; }
            [Column, Key]
            public DateTime Date { get; set; }
            [Column, Key]
            public string Code { get; set; }
            /// <summary>
            /// BsonIgnoreIfNull on the optional strings keeps null values out of the stored
            /// document, rather than writing them as null fields.
            /// </summary>
            [Column, BsonIgnoreIfNull]
            public string Detail { get; set; }
            [Column, BsonIgnoreIfNull]
            public string Option { get; set; }
            [Column, BsonIgnoreIfNull]
            public string Gateway { get; set; }
            [Column, BsonIgnoreIfNull]
            public string Session { get; set; }
            [Column, BsonIgnoreIfNull]
            public ILoggerEnt.StatusType Status { get; set; }
            [Column, BsonIgnoreIfNull]
            public string Message { get; set; }
            /// <summary>
            /// NotifDate is nullable, so it stays absent from the document until a notification
            /// time is set.
            /// </summary>
            [Column, BsonIgnoreIfNull]
            public DateTime? NotifDate { get; set; }

            /// <summary>
            /// A missing type becomes LoggerType.Logger, and a missing status becomes the enum's
            /// zero value. A missing date becomes DateTime.Today, which is local midnight with no
            /// time of day. Group defaults to GroupType.None.
            /// </summary>
            public static Root New(ILoggerEnt.LoggerType? type = default, ILoggerEnt.GroupType group = ILoggerEnt.GroupType.None,
                DateTime? date = default, string code = default, string detail= default,
                string option = default, string gateway = default, string session = default, 
                ILoggerEnt.StatusType? status = default, string message = default, DateTime? notifDate = default
                
                )
            {
                return new()
                {
                    Type = type ?? ILoggerEnt.LoggerType.Logger,
                    Group= group,
                    Date = date ?? DateTime.Today,
                    Code = code,
                    Detail = detail,
                    Option = option,
                    Gateway = gateway,
                    Session = session,
                    Status = status ?? default,
                    Message = message,
                    NotifDate = notifDate,
                };
            }

            /// <summary>
            /// Because Date defaults to today's midnight, two entries made on the same day by
            /// New(code: "X") without a date match here, even if their messages differ.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is ILoggerEnt.Root root &&
                       Type == root.Type &&
                       Group == root.Group &&
                       Date == root.Date &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Type, Group, Date, Code);
            }
        }
    }
}
