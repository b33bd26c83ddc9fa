/*
 * Reads and writes parameter records through IUnitOfWorkData, naming each record by the string
 * form of an enum value. The getters fall back to the enum value's default when a record or branch
 * entry is missing. SetValuePar creates the record or branch entry when absent, sets the value and
 * passes the record to AddOrUpdate.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using static DRADANOR.LibManager.Models.ValueParModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Extensions
{
    public static class ValueParExtensions
    {
        public static Dictionary<TEnum, string> GetValueParList<TEnum>(this IUnitOfWorkData unitOfWorkData)
        {
            Dictionary<TEnum, string> result = new();

            RootListen listenReq = new()
            {
                filter = new(),
                option = new()
            };

            var listen = unitOfWorkData.ValuePar.Listen(listenReq.filter);

            // A null result from Listen skips the loop and returns an empty dictionary.
            listen?.ForEachEnum(listenItem =>
            {
                TEnum enumType = listenItem.Code.ToValueType<TEnum>();
                string valuePar = listenItem.Value ?? enumType.GetDefaultValue().ToStr();
                // Assigning through the indexer means a later record whose Code converts to the
                // same enum value overwrites the earlier one instead of throwing.
                result[enumType] = valuePar;
            });

            return result;
        }

        public static IValueParEnt.Root GetValueEnt<TEnum>(this IUnitOfWorkData unitOfWorkData, TEnum type) where TEnum : struct, Enum
        {

            RootSearch search = new()
            {
                Code = type.ToStr()
            };

            var resultSearch = unitOfWorkData.ValuePar.Search(search);

            return resultSearch;
        }

        public static IValueParEnt.Branch? GetValueBranch(this IValueParEnt.Root root, string branch)
        {
            // Matching is exact and case-sensitive. It returns null when the list is null or no
            // entry has that code.
            var result = root.Branches?.FirstOrDefault(x => x.Code.Equals(branch));
            return result;
        }

        public static string? GetValuePar<TEnum>(this IUnitOfWorkData unitOfWorkData, TEnum type, string? branch = null) where TEnum : struct, Enum
        {
            var root = unitOfWorkData.GetValueEnt<TEnum>(type);
            // With a branch, only that branch's entry is consulted. If the record's Value is "5"
            // and branch "B1" has no entry, GetValuePar(type, "B1") returns the enum default, not
            // "5".
            var result = (branch != null ? root?.GetValueBranch(branch)?.Value : root?.Value) ?? type.GetDefaultValue().ToStr();
            return result;
        }

        public static void SetValuePar<TEnum>(this IUnitOfWorkData unitOfWorkData, TEnum type, string value, string? branch = null) where TEnum : struct, Enum
        {
            // If the search finds nothing or returns another IValueParEnt.Root type, the cast
            // yields null and a new record holding only Code is built.
            ValueParEnt.Root? root = unitOfWorkData.GetValueEnt<TEnum>(type) as ValueParEnt.Root;

            if (root == null)
            {
                root = new ValueParEnt.Root()
                {
                    Code = type.ToStr(),
                };
            }

            if (branch != null)
            {
                ValueParEnt.Branch? rootBranch = root.GetValueBranch(branch) as ValueParEnt.Branch;
                if (rootBranch == null)
                {
                    rootBranch = new ValueParEnt.Branch()
                    {
                        Code = branch
                    };
                    root.Branches ??= new();
                    root.Branches.Add(rootBranch);
                }
                // This branch object is the one held in root.Branches, so setting its Value edits
                // the record; the record-level Value is left untouched.
                rootBranch.Value = value;
            }
            else
            {
                root.Value = value;
            }

            unitOfWorkData.ValuePar.AddOrUpdate(root);
        }
    }
}
