/*
 * Declares reads by employee number for extended info, signatures and images, each with an
 * optional nullable sort type that defaults to null. Batch insert and update exist for signatures
 * and images only; extended info itself has no write member.
 */
using System.Collections.Generic;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Shared
{
    public interface IEmployeeExtendedInfoRepository
    {
        List<NewEmployeeExtendedInfo> Search(List<long> employeeNumbers, SortTypeEnum? sortType = null);
        List<NewEmployeeSignature> SearchSignture(List<long> employeeNumbers, SortTypeEnum? sortType = null);
        List<NewEmployeeImageAndThumbnail> SearchImag(List<long> employeeNumbers, SortTypeEnum? sortType = null);

        void InsertSignture(List<NewEmployeeSignature> entities);
        void InsertImage(List<NewEmployeeImageAndThumbnail> entities);

        void UpdateSignture(List<NewEmployeeSignature> entities);
        void UpdateImage(List<NewEmployeeImageAndThumbnail> entities);
    }
}
