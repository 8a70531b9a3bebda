/*
 * Reads attendance records from a DorviNex clock over TCP and turns them into attendance DTOs.
 * Connect builds the connection and clock objects and sets IsDeviceConnected, which GetData and
 * GetRecordCount check before use; TestConnection calls Connect itself. GetData drains the clock
 * one record at a time, deleting each after it is read, until the clock reports empty. Disconnect
 * clears the flag and drops the clock, after which the read methods throw until Connect runs
 * again.
 */
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Localization;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using EosClocks;
namespace SelleZo.Devices.Driver
{
    public sealed class DriverDorviNex : BaseDriver
    {
        bool PollingEnable;
        private Connection _connection;
        /// <summary>
        /// Null until Connect and again after Disconnect; the read methods and Disconnect test it
        /// before use.
        /// </summary>
        private Clock _clock;
        bool disposed;

        public DriverDorviNex(DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {

        }


        public override bool Connect()
        {


            // Only the DorviNex device type is handled. Any other type returns the current flag
            // without opening a connection.
            if (DeviceInfo.ProducerEnum != ProducerEnumeration.DorviNex)
                return IsDeviceConnected;


            _connection = ConnectionFactory.CreateConnection(this.DeviceInfo.Ip, this.DeviceInfo.TcpPort, 5000, 5000, 5000);
            _clock = ClockFactory.CreateClock(_connection, ProtocolType.ETHERNET, 0, ProtocolType.NEW);

            // The clock's Connect runs on a delegate thread while this thread waits at most
            // ConnectTimeout * 60 milliseconds, e.g. 100 gives 6000 ms; the method returns
            // whatever IsDeviceConnected holds when the wait ends.
            new Action(() => this.IsDeviceConnected = this._clock.Connect()).BeginInvoke(null, null).AsyncWaitHandle.WaitOne(DeviceInfo.ConnectTimeout * 60);
            return IsDeviceConnected;
        }




        public override bool SetDateTime(DateTime now)
        {
            _clock.SetTime(now);
            return SysProgConstants.TrueValue;
        }


        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            // Needs a prior successful Connect; otherwise the caller gets AccessingDeviceFailed
            // instead of an empty list.
            if (_clock == null || !IsDeviceConnected)
                throw new InputParameterValidationException(OperationResultStatus.AccessingDeviceFailed);

            List<DtoDeviceAttendanceRecord> rv = new List<DtoDeviceAttendanceRecord>();
            PollingEnable = SysProgConstants.TrueValue;
            // Within this method the loop ends only through the break when the clock reports no
            // records left.
            while (PollingEnable)
            {
                if (_clock != null)
                    if (_clock.ClockIsEmpty())
                    {
                        LoggingSystem.LogInfo("Clock Is Empty");
                        break;
                    }

                try
                {
                    if (_clock != null)
                    {
                        var record = (ClockRecord)_clock.FetchOneRecord();

                        DtoDeviceAttendanceRecord d = new DtoDeviceAttendanceRecord();
                        d.Id = 0;
                        d.Date = record.YYYYMMDD();
                        d.Time = record.YYYYMMDDHHMM().HHMM();
                        d.StandardDateTime = record.YYYYMMDDHHMM().ToDateTime();
                        // UserId is filled from the device's machine number, not from the record.
                        d.UserId = DeviceInfo.MachineNumber;
                        d.VerifyMode = record.inOut() ? ClockVerifyModeEnumeration.CTVME_InEvent : ClockVerifyModeEnumeration.CTVME_OutEvent;
                        // NoMatch is tested first, so a record that is both unmatched and manually
                        // added is marked BAD_RECORD.
                        if (record.NoMatch())
                            d.SourceDataType = DataSourceType.BAD_RECORD;
                        else if (record.ManuallyAdded())
                            d.SourceDataType = DataSourceType.EDITED_RECORD;
                        else
                            d.SourceDataType = DataSourceType.DEVICE;

                        d.ProducerEnum = DeviceInfo.ProducerEnum;
                        d.DeviceSerialNumber = DeviceInfo.SerialNumber;

                        rv.Add(d);
                    }

                    // A record read and mapped without throwing is removed here; one that throws is
                    // removed in the catch below, so the loop goes on to the next record.
                    _clock?.DeleteOneRecord();
                }
                catch(Exception e)
                {
                    // For invalid records the raw data from the exception's RecordRawData entry is
                    // put on the Windows clipboard under a "Bad Record :" line; other exceptions
                    // are only logged.
                    if (e is InvalidRecordException || e is InvalidDataRecordException)
                    {
                        var m = "Bad Record :";

                        var s = e.Data["RecordRawData"] == null
                            ? SysProgConstants.EmptyString
                            : e.Data["RecordRawData"].ToString();

                        System.Windows.Forms.Clipboard.SetText(m + Environment.NewLine + s);
                    }
                    else
                    {
                        LoggingSystem.LogError(e);
                    }

                    _clock?.DeleteOneRecord();
                }
                
            }


            return rv;
        }

        public override DtoDeviceInfoTestLink TestConnection()
        {
            // Opens its own connection, and a failed connect yields a default DTO with no clock
            // data.
            var _isConnected = Connect();


            if (!IsDeviceConnected)
                return new DtoDeviceInfoTestLink();


            DtoDeviceInfoTestLink rv = new DtoDeviceInfoTestLink();

            rv.IsConnected = (IsDeviceConnected);
            rv.dateTime = _clock.ClockTime();
            // The count from GetRecordCount is narrowed to short.
            rv.RecordsCount = (short)GetRecordCount();
            rv.sysCode = DeviceInfo.MachineNumber.ToString();
            rv.ver = _clock.ClockVersion();

            return rv;
        }


        public override void Disconnect()
        {
            if (_clock == null)
                return;

            // Cleared first, so a later Dispose sees the device as disconnected and does not call
            // Disconnect again.
            IsDeviceConnected = SysProgConstants.FalseValue;

            _clock.EnableClock();
            _connection.Disconnect();

            _clock.ClockIsXE20();
            // With _clock null, a repeat Disconnect returns at once and GetData or GetRecordCount
            // throw.
            _clock = null;
        }

        public override int GetRecordCount()
        {
            if (_clock == null || !IsDeviceConnected)
                throw new InputParameterValidationException(OperationResultStatus.AccessingDeviceFailed);

            int RetVal;
            RetVal = SysProgConstants.MinValue;
            if (_clock.ClockIsEmpty())
                return RetVal;

            // OnePage is true when the IndexOf result for "ST-SH" is not below
            // SysProgConstants.MinValue; it picks which wrap size is used below.
            bool OnePage = _clock.ClockVersion().IndexOf("ST-SH", StringComparison.OrdinalIgnoreCase) < SysProgConstants.MinValue ? SysProgConstants.FalseValue : SysProgConstants.TrueValue;
            var Tail = _clock.ClockReadTailPointer();
            var Head = _clock.ClockReadHeadPointer();
            // Counts entries between the two pointers, wrapping when Tail is not below Head: Tail
            // 1000, Head 10 without OnePage gives 1024 - 1000 + 10 = 34; Tail 5, Head 40 gives 35.
            if (Tail < Head)
            {
                RetVal = Head - Tail;
            }
            else
            {
                if (OnePage)
                {
                    RetVal = 992 - Tail + Head;
                }
                else
                {
                    RetVal = 1024 - Tail + Head;
                }
            }


            return RetVal;
        }



        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls return without disconnecting or
            // calling the base again.
            if (disposed)
                return;

            if (IsDeviceConnected)
                Disconnect();

            disposed = SysProgConstants.TrueValue;
            base.Dispose(disposing);
        }



    }



}
