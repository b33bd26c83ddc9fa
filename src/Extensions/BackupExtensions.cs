/*
 * Stores JSON snapshots of objects as backup records keyed by entity name, key and date. The two
 * object overloads derive those values, from attributes or from key values, and hand off to the
 * string overload. That overload fills a default date and content hash, looks up an existing
 * record, and writes only when the hash differs.
 */
using System;
using System.Linq;
using System.Reflection;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Utils;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Models;

namespace DRADANOR.LibManager.Extensions
{
    public static class BackupExtensions
    {
        public static void SaveBackup(this IUnitOfWorkData unitOfWorkData, IObjectBackup request)
        {
            // Entity, key and date all come from attributes declared on the request's type and
            // properties.
            string entity = request.GetType().GetCustomAttribute<IObjectEntityAttribute>().EntityName;
            string key = request.GetValuePropStr<IObjectKeyAttribute>();
            string date = request.GetValuePropStr<IObjectDateAttribute>();
            string content = request.GetJson(propertyLogError:false);
            unitOfWorkData.SaveBackup(entity, key, date, content: content);
        }

        public static void SaveBackup(this IUnitOfWorkData unitOfWorkData, object request)
        {
            string[] keys = ValueUtil.GetValuesKey(request);
            // Objects without key values produce no backup.
            if (keys.IsEmptyEnum()) return;

            string entity = request.GetCollectionName();
            // Several keys are joined with '#', so keys 10 and A give the key "10#A".
            string key = string.Join("#", keys);
            string content = request.GetJson(propertyLogError:false);
            unitOfWorkData.SaveBackup(entity, key, content: content);
        }

        public static void SaveBackup(this IUnitOfWorkData unitOfWorkData ,
            string entity = null, string key = null, string date = null, string content = null, string hash = null)
        {
            // A missing date falls back to today's local date, which gives one record per entity,
            // key and day.
            date ??= DateTime.Now.ToString("yyyy-MM-dd");
            hash ??= content.GetMd5();

            BackupModel.RootSearch backupSearch = BackupModel.RootSearch.New(entity, key, date);
            var backupAny = unitOfWorkData.Backup.Search(backupSearch);
            if (backupAny != null)
            {
                // Equal hashes mean the content has not changed since the last save for that day,
                // so nothing is written.
                if (string.Compare(hash, backupAny.Hash) == 0) return;
            }

            backupAny = BackupEnt.Root.New(entity, key, date, content, hash);
            unitOfWorkData.Backup.AddOrUpdate((BackupEnt.Root)backupAny);
        }
    }
}
