/*
 * Copies employee data between the external-service models and the shared DtoEmployee in both
 * directions. The list mappers create one target per non-null item and hand it to an Overwrite
 * method, and the single-item mappers reuse the list mappers. DTO dates are stored as
 * Persian-calendar short-date integers, while models use DateTime. The EmployeeReceive helpers
 * build or patch a DtoEmployee from a received record.
 */
using Dalnoro.Common;
using Dalnoro.ExternalServices.Models;
using Dalnoro.ExternalServices.Models.UniModels;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalnoro.ExternalServices.Assets
{
    public static class DtoConvertor
    {
        #region Employee Dto Convertor
        /// <summary>
        /// A null or empty input gives an empty list rather than null; null items are skipped, so
        /// the result can be shorter than the input.
        /// </summary>
        public static List<DtoEmployee> MapEmployeeModelToDtoEmployee(List<EmployeeModel> entities)
        {
            var result = new List<DtoEmployee>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;
            foreach (var item in entities)
            {
                if (item != null)
                {
                    DtoEmployee model = new DtoEmployee();
                    OverwriteEmployeeModelToDtoEmployee(item, model);
                    result.Add(model);
                }
            }
            return result;
        }
        /// <summary>
        /// A null entity gives null; anything else goes through the list mapper so both paths share
        /// the same null-item rules.
        /// </summary>
        public static DtoEmployee MapEmployeeModelToDtoEmployee(EmployeeModel entity)
        {
            return entity == null ? null : MapEmployeeModelToDtoEmployee(new List<EmployeeModel> { entity }).FirstOrDefault();
        }

        /// <summary>
        /// Writes into an existing dto in place, so any field not assigned here keeps its previous
        /// value.
        /// </summary>
        public static void OverwriteEmployeeModelToDtoEmployee(EmployeeModel model, DtoEmployee dto)
        {
            dto.Emp_Date = new PersianDateTime(model.StartDate).ToShortDateInt();
            dto.Emp_No = (int)model.EmployeeNumber;
            // A missing EndDate stays null instead of being converted to a date.
            dto.End_Date = !model.EndDate.HasValue ? null : (int?)new PersianDateTime(model.EndDate).ToShortDateInt();
            dto.Name = model.FirstName;
            dto.Grade_No = model.GradeNumber;
            dto.IsCut = model.IsCut;
            dto.Family = model.LastName;
            dto.Pers_No = model.PersonalNumber;
            // A PositionNumber of 0 means no position and becomes null.
            // OverwriteDtoEmployeeToEmployeeModel turns null back into 0, so 0 and null round-trip
            // to each other.
            dto.Pos_No = model.PositionNumber != 0 ? (int?)model.PositionNumber : null;
            dto.Sec_No = model.SectionNumber;
            dto.Gender = model.Sex;
            dto.MobileNumber = model.MobileNumber;
            dto.NationalId = model.NationalId;
        }
        /// <summary>
        /// Unlike the EmployeeModel overload, this leaves Emp_No, IsCut and Sec_No on the dto
        /// untouched.
        /// </summary>
        public static void OverwriteEmployeeModelToDtoEmployee(EmployeeModelWithCustomSection model, DtoEmployee dto)
        {
            dto.Emp_Date = new PersianDateTime(model.StartDate).ToShortDateInt();
            dto.End_Date = !model.EndDate.HasValue ? null : (int?)new PersianDateTime(model.EndDate).ToShortDateInt();
            dto.Name = model.FirstName;
            dto.Grade_No = model.GradeNumber;
            dto.Family = model.LastName;
            dto.Pers_No = model.PersonalNumber;
            dto.Pos_No = model.PositionNumber != 0 ? (int?)model.PositionNumber : null;
            dto.Gender = model.Sex;
            dto.MobileNumber = model.MobileNumber;
            dto.NationalId = model.NationalId;
        }
        /// <summary>
        /// Mirrors the model-to-DTO list mapping: a null or empty input gives an empty list, and
        /// null DTOs are skipped.
        /// </summary>
        public static List<EmployeeModel> MapDtoEmployeeToEmployeeModel(List<DtoEmployee> entities)
        {
            var result = new List<EmployeeModel>();
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return result;
            foreach (var item in entities)
            {
                if (item is null) continue;
                EmployeeModel model = new EmployeeModel();
                OverwriteDtoEmployeeToEmployeeModel(item, model);
                result.Add(model);
            }
            return result;
        }
        public static EmployeeModel MapDtoEmployeeToEmployeeModel(DtoEmployee entity)
        {
            return entity is null ? null : MapDtoEmployeeToEmployeeModel(new List<DtoEmployee> { entity }).FirstOrDefault();
        }

        /// <summary>
        /// Converts the Persian short-date integers back into DateTime values, so Emp_Date must
        /// hold a value that PersianDateTime.Parse accepts.
        /// </summary>
        public static void OverwriteDtoEmployeeToEmployeeModel(DtoEmployee dto, EmployeeModel model)
        {
            model.StartDate = PersianDateTime.Parse(dto.Emp_Date).ToDateTime();
            model.EmployeeNumber = dto.Emp_No;
            model.EndDate = !dto.End_Date.HasValue ? null : (DateTime?)PersianDateTime.Parse(dto.End_Date.Value).ToDateTime();
            model.FirstName = dto.Name;
            model.GradeNumber = dto.Grade_No;
            model.IsCut = dto.IsCut;
            model.LastName = dto.Family;
            model.PersonalNumber = dto.Pers_No;
            // A null Pos_No is stored as 0.
            model.PositionNumber = dto.Pos_No.GetValueOrDefault();
            model.SectionNumber = dto.Sec_No;
            model.Sex = dto.Gender;
            model.NationalId = dto.NationalId;
            model.MobileNumber = dto.MobileNumber;
        }
        #endregion Employee Dto Convertor
        #region Employee Custom Dto 

        /// <summary>
        /// PersonId fills both Emp_No and Pers_No. The record is marked active, and its start date
        /// is set to today's Persian date rather than a date taken from the input.
        /// </summary>
        public static DtoEmployee ConvertEmployeeReceiveModelToDtoEmployee(EmployeeReceive employeeReceive)
         => new DtoEmployee
         {
             Emp_No = employeeReceive.PersonId,
             Pers_No = employeeReceive.PersonId,
             Sys_Active = true,
             Name = employeeReceive.FirstName,
             Family = employeeReceive.LastName,
             NationalId = employeeReceive.NationalId,
             Gender = (byte)employeeReceive.Gender,
             Emp_Date = PersianDateTime.Now.ToShortDateInt(),

         };

        /// <summary>
        /// Updates only the name, family name, gender and national id; numbers, dates and flags on
        /// the existing DTO stay as they are.
        /// </summary>
        public static void OverwriteEmployeeReceiveToDtoEmployee(EmployeeReceive dto, DtoEmployee model)
        {
            model.Name = dto.FirstName;
            model.Family = dto.LastName;
            model.Gender = (byte)dto.Gender;
            model.NationalId = dto.NationalId;
        }
        #endregion Employee Custom Model
    }
}
