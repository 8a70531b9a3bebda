/*
 * Looks up a stored device by its number, opens a driver connection to it, and reads counts, user
 * ids or a connection test from it, or starts an attendance download. Each overload taking a
 * number builds a filter holding only that number, takes the first device returned by
 * GetAllNewDevices, throws DeviceNotFound when there is none, and passes the mapped DtoDeviceInfo
 * on to the matching overload. The DtoDeviceInfo overloads create a driver through ServiceFactory,
 * connect it, hand it to the overload that takes a driver, and dispose it in a finally block. The
 * attendance download passes the stored device record itself rather than a DtoDeviceInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;


namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// Resolves the device number to a DtoDeviceInfo and delegates the test to the
        /// DtoDeviceInfo overload.
        /// </summary>
        public DtoDeviceInfoTestLink CommunicationTestConnection(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            // The filter holds a single number, so FirstOrDefault yields that device or null when
            // the number is unknown.
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            // An empty lookup result becomes a DeviceNotFound exception rather than a null being
            // passed on.
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationTestConnection(deviceRecord.MapToDtoDeviceInfo());
        }

        public int CommunicationCountOfUsers(DtoDeviceInfo deviceInfo)
        {
            // Starting from null lets the finally block skip Dispose when CreateDeviceDriver
            // throws before a driver exists.
            IDeviceDriver deviceDriver = null;
            try
            {
                deviceDriver = ServiceFactory.CreateDeviceDriver(deviceInfo);
                // The driver must be connected before the count is read; if Connect throws, the
                // finally block still disposes the driver.
                deviceDriver.Connect(deviceInfo);
                return CommunicationCountOfUsers(deviceDriver);
            }
            finally
            {
                // Disposal runs on success and on any exception, so the connection is released
                // either way.
                if (deviceDriver != null)
                    deviceDriver.Dispose();
            }

        }

        /// <summary>
        /// Same lookup and DeviceNotFound rule as CommunicationTestConnection, then counts users
        /// through the DtoDeviceInfo overload.
        /// </summary>
        public int CommunicationCountOfUsers(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationCountOfUsers(deviceRecord.MapToDtoDeviceInfo());
        }


        /// <summary>
        /// Same create, connect and dispose pattern as CommunicationCountOfUsers, but reads the
        /// record count.
        /// </summary>
        public int CommunicationCountOfRecords(DtoDeviceInfo deviceInfo)
        {
            IDeviceDriver deviceDriver = null;
            try
            {
                deviceDriver = ServiceFactory.CreateDeviceDriver(deviceInfo);
                deviceDriver.Connect(deviceInfo);
                return CommunicationCountOfRecords(deviceDriver);
            }
            finally
            {
                if (deviceDriver != null)
                    deviceDriver.Dispose();
            }

        }

        public int CommunicationCountOfRecords(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationCountOfRecords(deviceRecord.MapToDtoDeviceInfo());
        }

        /// <summary>
        /// Reads the face count over a connection that is disposed in the finally block.
        /// </summary>
        public int CommunicationCountOfFaces(DtoDeviceInfo deviceInfo)
        {
            IDeviceDriver deviceDriver = null;
            try
            {
                deviceDriver = ServiceFactory.CreateDeviceDriver(deviceInfo);
                deviceDriver.Connect(deviceInfo);
                return CommunicationCountOfFaces(deviceDriver);
            }
            finally
            {
                if (deviceDriver != null)
                    deviceDriver.Dispose();
            }

        }

        public int CommunicationCountOfFaces(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationCountOfFaces(deviceRecord.MapToDtoDeviceInfo());
        }

        /// <summary>
        /// Reads the finger count over a connection that is disposed in the finally block.
        /// </summary>
        public int CommunicationCountOfFingers(DtoDeviceInfo deviceInfo)
        {
            IDeviceDriver deviceDriver = null;
            try
            {
                deviceDriver = ServiceFactory.CreateDeviceDriver(deviceInfo);
                deviceDriver.Connect(deviceInfo);
                return CommunicationCountOfFingers(deviceDriver);
            }
            finally
            {
                if (deviceDriver != null)
                    deviceDriver.Dispose();
            }

        }

        public int CommunicationCountOfFingers(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationCountOfFingers(deviceRecord.MapToDtoDeviceInfo());
        }

        /// <summary>
        /// Resolves the device number, then returns ids as produced by the DtoDeviceInfo overload,
        /// converted or raw depending on the device setting.
        /// </summary>
        public List<int> CommunicationGetAllUserIds(int deviceNumber)
        {
            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            return CommunicationGetAllUserIds(deviceRecord.MapToDtoDeviceInfo());
        }

        public List<int> CommunicationGetAllUserIds(DtoDeviceInfo deviceInfo)
        {
            IDeviceDriver deviceDriver = null;
            try
            {
                deviceDriver = ServiceFactory.CreateDeviceDriver(deviceInfo);
                deviceDriver.Connect(deviceInfo);
                // Both components are disposed when the using blocks end, after the return value
                // has been built and before the driver is disposed.
                using (var paramSvc = new NewSelleZoDalnoroParamFileComponent(RepositoryFactory))
                using (var employeeRepo = new NewSelleZoDalnoroEmployeeComponent(RepositoryFactory))
                {
                    // When personnel code conversion is disabled for this device, the ids read
                    // from the device are returned unchanged, only cast to int.
                    if(paramSvc.GetRemoveDevicePersonelCodeConvertStatus(deviceInfo.Number) == RemoveDevicePersonelCodeConvert.Disable)
                    {
                        return deviceDriver.GetAllUserIds().Select(id => (int)id).ToList();
                    }
                    var employeeNumbers = new List<int>();
                    // Ids are widened to long so they can be compared with personnel codes parsed
                    // as Int64.
                    var personelCodes = deviceDriver.GetAllUserIds().Select(id => (long)id).ToList();
                    var employeeFilter = new NewEmployeeFilter();
                    employeeFilter.PersonelCodes = personelCodes;

                    // A stored PersonelCode that is not a valid Int64 makes Int64.Parse throw,
                    // which aborts the whole call.
                    var personelCodeNumberPairs = employeeRepo.GetAllNewEmployees(employeeFilter).
                        Select(c => new { c.Number, PersonelCode = Int64.Parse(c.PersonelCode) }).ToList();

                    // Output keeps the device's id order; for example, device ids [1001, 7] with
                    // one employee whose code is 1001 and number is 15 give [15, 7].
                    foreach (var personelCode in personelCodes)
                    {
                        // A linear search for each id; if several employees share a code, the
                        // first one returned wins.
                        var correspondingNumber = personelCodeNumberPairs.FirstOrDefault(c => c.PersonelCode == personelCode);
                        // An id with no matching employee is returned as its own value, cast back
                        // to int.
                        employeeNumbers.Add(correspondingNumber == null ? (int)personelCode : correspondingNumber.Number);
                    }

                    return employeeNumbers;
                }
            }
            finally
            {
                if (deviceDriver != null)
                    deviceDriver.Dispose();
            }
        }

        /// <summary>
        /// Resolves the stored device record, then hands the record itself, not a DtoDeviceInfo, to
        /// the overload that performs the download and save.
        /// </summary>
        public DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendance(int deviceNumber)
        {

            var deFilter = new NewDeviceFilter();
            var deNumbers = new List<int>();
            deNumbers.Add(deviceNumber);
            deFilter.Numbers = deNumbers;
            var deviceRecord = GetAllNewDevices(deFilter).FirstOrDefault();
            if (deviceRecord == null)
                throw new DalnoroOperationResultException(OperationResultStatus.DeviceNotFound);

            // Writes a log entry only when IsCalledFromExe reports true; the download proceeds
            // either way.
            if (IsCalledFromExe())
                Log("CommunicationDownloadAndSaveAttendance Called from out side auto collect module");

            return  CommunicationDownloadAndSaveAttendance(deviceRecord);
        }
    }
}
