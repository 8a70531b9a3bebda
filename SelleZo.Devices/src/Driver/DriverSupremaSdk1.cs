/*
 * Drives a biometric attendance device through a native handle, as a BaseDriver subclass that
 * connects, disconnects, sets the clock, enables or disables the unit, counts and reads log
 * records, and deletes or writes users. The constructor fills deviceHandle through a ref call, and
 * every later device call passes it back. Connect sets IsDeviceConnected, and most operations
 * check that flag first and report a status through SelfHolder139 when it is false. The expected
 * order is construction, then Connect, then the data calls. Most constant inputs and return flags
 * come from ResourceReader.ReadInt32 rather than from literals.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using ServiceShared.DeviceConcepts;
using ServiceShared.DeviceConcepts.Superma.v1_8;
using ServiceShared.DeviceConcepts.Superma.v1_8.BSSDK;
using ServiceShared.ServiceLayerShared;
using Singletons;
using Timer = System.Threading.Timer;

namespace SelleZo.Devices.Driver
{
    public sealed partial class DriverSupremaSdk1 : BaseDriver
    {
        /// <summary>
        /// Assigned only when the MarkerHolder83 check in the constructor passes; otherwise it
        /// keeps the default 0.
        /// </summary>
        private readonly int deviceHandle2;

        public const int TemplateSize = 384;
        public const int FaceTemplateSize = 2284;
        public const int BsMaxFacePerUser = 5;
        public const int BsMaxImageSize = 102400;
        public const int BsFstMaxFaceType = 5;
        public const int BsFstFaceTemplateSize = 2000;
        public const int BsFstMaxFaceTemplate = 25;

        private byte[] templateBuffer;
        private byte[] faceTemplateBuffer;
        private byte[] imageBuffer;
        /// <summary>
        /// Filled by reference in the constructor and passed to every device call; Disconnect
        /// compares it against a lower bound before releasing it.
        /// </summary>
        private int deviceHandle;
        /// <summary>
        /// A public field so that Connect can pass it by ref to InstanceHolder094, which fills it
        /// alongside the device id.
        /// </summary>
        public uint DeviceType;
        private bool isDisposed;

        /// <summary>
        /// Each setup step that fails reports its own ResourceReader status through SelfHolder139,
        /// so a failure can be traced to the step that raised it. The MarkerHolder83 check runs
        /// twice on the same value, once to validate through InstanceHolder056 and once to fetch
        /// deviceHandle2.
        /// </summary>
        public DriverSupremaSdk1(DtoDeviceInfo deviceInfo) : base(deviceInfo)
        {
            if (MarkerHolder83.Invoke(InstanceHolder030.Call(SingletonHolder111.Invoke(this))))
            {
                if (!InstanceHolder056.Invoke(InstanceHolder030.Call(SingletonHolder111.Invoke(this))))
                {
                    SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(9928), "");
                }
            }

            if (MarkerHolder83.Invoke(InstanceHolder030.Call(SingletonHolder111.Invoke(this))))
            {
                deviceHandle2 = StaticHolder39.Invoke(InstanceHolder030.Call(SingletonHolder111.Invoke(this)));
            }

            if (ValleyHolder.Invoke() != 0)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(9932), "");
            }

            // deviceHandle receives its value here; every device call in the class depends on it.
            if (HolderCobaltCanyon.Invoke(ref deviceHandle) != 0)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(9936), "");
            }
        }

        /// <summary>
        /// Converts now to an int device time: the tick difference from a fixed base date, divided
        /// by a scale read from ResourceReader. The int cast truncates, and it wraps if the
        /// quotient exceeds int range.
        /// </summary>
        public override bool SetDateTime(DateTime now)
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7316), "");
            }

            long nowTicks = SingletonHolder143.Invoke(ref now);
            DateTime baseDate = new DateTime(ResourceReader.ReadInt32(7320), ResourceReader.ReadInt32(7324), ResourceReader.ReadInt32(7328));
            int deviceTime = (int)((nowTicks - SingletonHolder143.Invoke(ref baseDate)) / ResourceReader.ReadInt32(7332));

            // DeleteUser runs before the time is written, and IsDeviceReady runs after it,
            // whatever the result.
            DeleteUser(ResourceReader.ReadInt32(7336));
            int result = LagoonHolder.Invoke(deviceHandle, deviceTime);
            IsDeviceReady();

            // A nonzero code goes to InstanceHolder003 with device details. The method's return
            // value comes from ResourceReader, not from result.
            if (result != 0)
            {
                InstanceHolder003.Invoke(result, Holder033.Call(SingletonHolder111.Invoke(this)), Holder075.Call(SingletonHolder111.Invoke(this)), "Operation failed");
            }

            return ResourceReader.ReadInt32(7340) != 0;
        }

        public override void EnableDevice()
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7344), "");
            }

            // IsDeviceEnable changes only on a zero return; on failure it keeps its previous
            // value.
            if (StaticHolder93.Invoke(deviceHandle) == 0)
            {
                IsDeviceEnable = ResourceReader.ReadInt32(7348) != 0;
            }
        }

        /// <summary>
        /// Unlike EnableDevice, no connection check runs before the call.
        /// </summary>
        public override void DisableDevice(int timeout)
        {
            if (SingletonHolder50.Invoke(deviceHandle, timeout) == 0)
            {
                IsDeviceEnable = ResourceReader.ReadInt32(7352) != 0;
            }
        }

        /// <summary>
        /// SelfHolder065 runs before the connection flag is read. When the device is not connected,
        /// a fresh link object from StaticHolder117 is returned without any fields set.
        /// </summary>
        public override DtoDeviceInfoTestLink TestConnection()
        {
            SelfHolder065.Call(this);
            if (!IsDeviceConnected)
            {
                return StaticHolder117.Invoke();
            }

            DtoDeviceInfoTestLink testLink = StaticHolder117.Invoke();
            Holder014.Call(testLink, IsDeviceConnected);

            int deviceCode = Holder031.Call(SingletonHolder111.Invoke(this));
            testLink.sysCode = StaticHolder48.Invoke(ref deviceCode);
            Holder146.Call(testLink, (short)MarkerHolder28.Call(this));

            // The firmware version is read through the handle and then formatted into the ver
            // field.
            float firmwareVersion = GetFirmwareVersion(deviceHandle);
            testLink.ver = StaticHolder119.Invoke(ref firmwareVersion, SingletonHolder121.Invoke());
            DateTimeFiller.Fill(ref testLink.dateTime);
            return testLink;
        }

        /// <summary>
        /// ScanContext carries ResultCode, which the UpdateState action can change while
        /// GraniteHolder waits. The wait value is MarkerHolder146 times a scale from
        /// ResourceReader. IsDeviceConnected is then derived from the final ResultCode.
        /// </summary>
        public override bool Connect()
        {
            ScanContext context = new ScanContext();
            context.Owner = this;

            // When the ClockCodeResolver value does not match, Connect returns the current flag
            // unchanged and attempts nothing.
            if ((int)ClockCodeResolver.Call(SingletonHolder111.Invoke(this)) != ResourceReader.ReadInt32(7356))
            {
                return IsDeviceConnected;
            }

            if (Holder130.Invoke(SingletonHolder120.Call(SingletonHolder111.Invoke(this))))
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7360), "");
            }

            if (KettleHolder.Call(SingletonHolder111.Invoke(this)) < ResourceReader.ReadInt32(7364))
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7368), "");
            }

            // ResultCode is seeded before the action is scheduled. If UpdateState never changes
            // it, the comparison below sees only the seed.
            context.ResultCode = ResourceReader.ReadInt32(7372);
            GraniteHolder.Call(
                StaticHolder27.Call(StaticHolder60.Call(new Action(context.UpdateState), null, ObjectHolder.Value)),
                MarkerHolder146.Call(SingletonHolder111.Invoke(this)) * ResourceReader.ReadInt32(7376));

            IsDeviceConnected = context.ResultCode == ResourceReader.ReadInt32(7380);
            if (!IsDeviceConnected)
            {
                return IsDeviceConnected;
            }

            // deviceId is seeded and then overwritten by reference together with DeviceType. The
            // id is stored through NotchHolder, and the type is passed on to Holder043 with the
            // handle.
            uint deviceId = (uint)ResourceReader.ReadInt32(7384);
            InstanceHolder094.Invoke(deviceHandle, ref deviceId, ref DeviceType);
            NotchHolder.Call(SingletonHolder111.Invoke(this), (int)deviceId);
            Holder043.Invoke(deviceHandle, (uint)Holder031.Call(SingletonHolder111.Invoke(this)), (int)DeviceType);
            return IsDeviceConnected;
        }

        /// <summary>
        /// Does nothing when the device is not connected or the handle is below the bound;
        /// otherwise it releases the handle and clears the connection flag.
        /// </summary>
        public override void Disconnect()
        {
            if (!IsDeviceConnected || deviceHandle < ResourceReader.ReadInt32(7388))
            {
                return;
            }

            HolderLapisGrove.Invoke(deviceHandle);
            IsDeviceConnected = ResourceReader.ReadInt32(7392) != 0;
        }

        public override bool ClearData()
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7396), "");
            }

            int clearResult = ResourceReader.ReadInt32(7400);
            // clearResult is passed by reference, but only the return code decides the error path.
            int result = StaticHolder47.Invoke(deviceHandle, ResourceReader.ReadInt32(7404), ref clearResult);
            if (result != 0)
            {
                InstanceHolder003.Invoke(result, Holder033.Call(SingletonHolder111.Invoke(this)), Holder075.Call(SingletonHolder111.Invoke(this)), "Operation failed");
            }

            return ResourceReader.ReadInt32(7408) != 0;
        }

        /// <summary>
        /// First asks the device for the total record count; a nonzero return yields an early
        /// fallback value. It then allocates one unmanaged buffer sized for that many BSLogRecord
        /// structs, reads the records in batches, and counts those whose eventType matches a fixed
        /// value. The buffer is freed through SelfHolder039 on both the error and the success path.
        /// </summary>
        public override int GetRecordCount()
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7412), "");
            }

            int totalCount = ResourceReader.ReadInt32(7416);
            if (CountHolder.Invoke(deviceHandle, ref totalCount) != 0)
            {
                return ResourceReader.ReadInt32(7420);
            }

            int count = ResourceReader.ReadInt32(7424);
            IntPtr buffer = Holder144.Invoke(totalCount * HolderOpalHarbor.Invoke(InstanceHolder084.Invoke(typeof(BSLogRecord).TypeHandle)));
            int readCount = ResourceReader.ReadInt32(7428);
            int frameCount = ResourceReader.ReadInt32(7432);
            IntPtr frame = default(IntPtr);

            do
            {
                // Each batch is written just past the records already read. For example, with a
                // 16-byte record and 300 records read, the next frame starts 4800 bytes into the
                // buffer.
                SelfHolder089.Invoke(ref frame, MarkerHolder25.Invoke(ref buffer) + readCount * HolderOpalHarbor.Invoke(InstanceHolder084.Invoke(typeof(BSLogRecord).TypeHandle)));

                // The first batch uses SelfHolder143 and later batches use StaticHolder07, each
                // with its own pair of ResourceReader arguments.
                int result = readCount == 0
                    ? SelfHolder143.Invoke(deviceHandle, ResourceReader.ReadInt32(7444), ResourceReader.ReadInt32(7448), ref frameCount, frame)
                    : StaticHolder07.Invoke(deviceHandle, ResourceReader.ReadInt32(7436), ResourceReader.ReadInt32(7440), ref frameCount, frame);

                if (result != 0)
                {
                    SelfHolder039.Invoke(buffer);
                    return ResourceReader.ReadInt32(7452);
                }

                // frameCount is set by reference by the read call. The loop continues only while a
                // batch returns exactly the fixed frame size.
                readCount += frameCount;
            } while (frameCount == ResourceReader.ReadInt32(7456));

            // Each record is copied out of the buffer at base plus i times the struct size before
            // its eventType is tested.
            for (int i = ResourceReader.ReadInt32(7460); i < readCount; i += ResourceReader.ReadInt32(7472))
            {
                BSLogRecord record = (BSLogRecord)SelfHolder092.Invoke(
                    new IntPtr(MarkerHolder25.Invoke(ref buffer) + i * HolderOpalHarbor.Invoke(InstanceHolder084.Invoke(typeof(BSLogRecord).TypeHandle))),
                    InstanceHolder084.Invoke(typeof(BSLogRecord).TypeHandle));

                if (record.eventType == ResourceReader.ReadInt32(7464))
                {
                    count += ResourceReader.ReadInt32(7468);
                }
            }

            SelfHolder039.Invoke(buffer);
            return count;
        }

        public override List<DtoDeviceAttendanceRecord> GetData()
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7476), "");
            }

            // The model number picks the boolean flag passed to ReadAttendanceRecords. Models 0,
            // 1, 2, 3, 7, 11 and 12 get one ResourceReader flag and all other models get another;
            // the date handling is the same in both branches.
            short deviceModel = Holder127.Call(SingletonHolder111.Invoke(this));
            DateTime? endDate = default(DateTime?);

            switch (deviceModel)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 7:
                case 11:
                case 12:
                {
                    // The start date comes from MarkerHolder79 and the end date is filled by
                    // DateTimeFiller, so the read covers from that start up to the filled value.
                    DateTime? startDate = MarkerHolder79.Call(SingletonHolder111.Invoke(this));
                    DateTimeFiller.Fill(ref endDate);
                    return ReadAttendanceRecords(startDate, endDate, ResourceReader.ReadInt32(7480) != 0);
                }
                default:
                {
                    DateTime? startDate = MarkerHolder79.Call(SingletonHolder111.Invoke(this));
                    DateTimeFiller.Fill(ref endDate);
                    return ReadAttendanceRecords(startDate, endDate, ResourceReader.ReadInt32(7484) != 0);
                }
            }
        }

        /// <summary>
        /// The dates are converted through HolderBasaltGrove before DateCompareHolder tests them,
        /// and a true result is reported before any records are read.
        /// </summary>
        public override List<DtoDeviceAttendanceRecord> GetDataByRangeDates(DateTime startDate, DateTime endDate, byte validDays)
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7488), "");
            }

            if (DateCompareHolder.Invoke(HolderBasaltGrove.Invoke(ref startDate), HolderBasaltGrove.Invoke(ref endDate)))
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7492), "");
            }

            switch (Holder127.Call(SingletonHolder111.Invoke(this)))
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 7:
                case 11:
                case 12:
                    return ReadAttendanceRecords(new DateTime?(startDate), new DateTime?(endDate), ResourceReader.ReadInt32(7496) != 0);
                default:
                    return ReadAttendanceRecords(new DateTime?(startDate), new DateTime?(endDate), ResourceReader.ReadInt32(7500) != 0);
            }
        }

        public override bool DeleteUserInfoByUserId(int userId)
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7504), "");
            }

            // The int id is cast to uint, so a negative id becomes a large unsigned value.
            int result = HolderNickelHarbor.Invoke(deviceHandle, (uint)userId);
            if (result != 0)
            {
                InstanceHolder003.Invoke(result, Holder033.Call(SingletonHolder111.Invoke(this)), Holder075.Call(SingletonHolder111.Invoke(this)), "Operation failed");
            }

            return ResourceReader.ReadInt32(7508) != 0;
        }

        public override bool ClearAllUserInfoByMachineNumber()
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7512), "");
            }

            // Acts on the whole device through the handle alone, with no per-user argument.
            int result = MarkerHolder40.Invoke(deviceHandle);
            if (result != 0)
            {
                InstanceHolder003.Invoke(result, Holder033.Call(SingletonHolder111.Invoke(this)), Holder075.Call(SingletonHolder111.Invoke(this)), "Operation failed");
            }

            return ResourceReader.ReadInt32(7516) != 0;
        }

        public override bool SetPersonnelInfo(DtoDeviceUserInfo userInfo)
        {
            if (!IsDeviceConnected)
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7520), "");
            }

            // Ids below a lower bound read from ResourceReader are reported as invalid before
            // anything is written.
            if (BrambleHolder.Call(userInfo) < (uint)ResourceReader.ReadInt32(7524))
            {
                SelfHolder139.Invoke((OperationResultStatus)ResourceReader.ReadInt32(7528), "invalid User ID");
            }

            // The user is written with a ResourceReader flag, and the method returns a
            // ResourceReader-derived value rather than a result from the write.
            WriteUserToDevice(userInfo, ResourceReader.ReadInt32(7532) != 0);
            return ResourceReader.ReadInt32(7536) != 0;
        }
    }
}
