using System;
using System.Collections.Generic;
using System.ServiceModel;
using Dalnoro.Common.Predicate;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;


namespace Dalnoro.Service
{
    /// <summary>
    /// The contract Namespace and Name make up the service's identity in the published metadata, so
    /// changing either one breaks every client proxy generated against it, even if no operation
    /// changes.
    /// </summary>
    [ServiceContract(Namespace = "http://www.contracts.example/IResourceInformationService", Name = "IResourceInformationService")]
    public partial interface IResourceInformationService
    {
        #region For Test
        #endregion


        #region Common Dto

        #region Branch Dto


        #endregion
        #region Employee Branch
        #endregion

        #region Grade Dto
        #endregion
        #region Position Dto
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPosition> PositionGetList(ServicePredicateBuilder<DtoPosition> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoPositionSummaryInformation> PositionSummaryInformationGetList(ServicePredicateBuilder<DtoPosition> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        int PositionGetCount(ServicePredicateBuilder<DtoPosition> conditions);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPosition PositionAdd(DtoPosition entity);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        DtoPosition PositionEdit(DtoPosition entity);
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        void PositionDelete(int positionNumber);
        #endregion
        #region Service Dto
        #endregion
                #region Section controller

        #endregion

        #region SpecialGroup controller
        #endregion

        #region EmpType Dto
        #endregion
        #region ReportSubtitle Dto
        #endregion

        #region MonthSpecTitle
        #endregion
        #endregion

        #region Employee Dto








        
        
        
        
        
        
        
        


        
        

        
        
        
        





        

        
        
        

        
        
        

        
        
        #region Employee File
        #endregion

        #region Employee History Log
        [OperationContract, FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        List<DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber);
        #endregion

        #region Employee Statistics
        #endregion

        #region Employee IsCut
        #endregion

        
        

        #region Employment
        #endregion

        #region Employee Extended info

        #endregion

        #region EmpYearSpecs





        #endregion

        #region EmpShift
        #endregion

        #region EmpGrps



        #endregion

        #endregion
        #region Groups controller.




        
        #endregion


        #region GroupCycleProgram controller

        #endregion
        #region GrpShift controller.


        #endregion
        #region BranchCard controller
        #endregion
        #region Card controller
        #endregion
        #region CardType

        #endregion
        #region cAlendar controller
        #endregion

        #region HpShift
        #endregion

        #region Shift controller



        #endregion
        #region Shift Operations
        #endregion

        #region Sample controller
        #endregion


        #region UserAccessGroup controller


        #endregion

        #region UserActivity controller
        #endregion

        #region UserProfile controller
        #endregion

        #region User controller   

        

        


        






        #endregion

        #region Users Expire date
        #endregion

        #region Users Access to details Setting
        
        #endregion

        #region Users Access to application Setting
        #endregion

        #region User access stat
        #endregion



        #region Session manager




        #endregion



        #region Hospital Productivity
        

        #endregion
        #region Over















        #endregion

        #region MorMam






        #endregion

        #region DataFile

        #endregion

        #region ParamFile
        #endregion

        #region General
        #endregion

        #region Cache
        #endregion

        #region Short Message
        #endregion

        #region Customer Feedback


        #endregion

        #region PartTimes

        #endregion


        #region Radeh
        #endregion


        #region Notification
        #endregion


        #region Ez Reason

        #endregion


        #region Workflow
        #region Action Get
        #endregion
        #endregion


        #region ServiceOpinion







        #endregion

        #region Location









        #endregion


        #region Reception






        #endregion


        #region Attendance




        #endregion


        #region Person




        #endregion


        #region GuestCar




        #endregion


        #region IncludedItems




        #endregion



        #region Messages

        #endregion

        #region Message





        #endregion
    }
}
