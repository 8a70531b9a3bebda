/*
 * Checks whether a volume's serial number matches a value derived from a stored encoded serial and
 * key, and reports Successful on a match or LockVerificationFailed otherwise. Both longs are fixed
 * at construction. IsLockConnected derives the expected value with ComputeExpectedSerial, reads
 * the serial of the c:\\ root and compares the two. A protected helper maps integer codes to
 * OperationResultStatus values, and Dispose marks the instance disposed before passing it to
 * SingletonHolder073.Invoke.
 */
using ArmLockChecking;
namespace ArmLockChecking {
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
internal sealed class LockConnectionChecker : ServiceShared.Lock.ILockChecker, IDisposable
{
    #region Private Member Variables
    private readonly long encodedSerial;
    private readonly long serialKey;
    /////////////////////////////////////////////////////////
    private bool disposed;
    #endregion
    #region Constructors
    public LockConnectionChecker(long encodedSerial,
        long serialKey)
    {
        this.encodedSerial = encodedSerial;
        this.serialKey = serialKey;
    }
    #endregion
    #region ILockChecker Implementation
    public OperationResultStatus IsLockConnected()
    {
        long expectedSerial = ComputeExpectedSerial(
            encodedSerial,
            serialKey);
        long volumeSerial = GetVolumeSerialNumber();

        return expectedSerial != volumeSerial
            ? OperationResultStatus.LockVerificationFailed
            : OperationResultStatus.Successful;
    }
    #endregion
    #region Imp Methods
    /// <summary>
    /// Reads the serial through the uint out parameter of SharedSingleton16.Invoke, with buffer
    /// capacities passed as the sizes. The uint widens to long, so the result is never negative.
    /// </summary>
    private static long GetVolumeSerialNumber()
    {
        uint serialNumber, maxComponentLength, fileSystemFlags;
        System.Text.StringBuilder volumeNameBuffer = new System.Text.StringBuilder(260);
        System.Text.StringBuilder fileSystemNameBuffer = new System.Text.StringBuilder(32);
        
        bool succeeded = SharedSingleton16.Invoke(
            "c:\\",
            volumeNameBuffer,
            (uint)volumeNameBuffer.Capacity,
            out serialNumber,
            out maxComponentLength,
            out fileSystemFlags,
            fileSystemNameBuffer,
            (uint)fileSystemNameBuffer.Capacity);

        return serialNumber;
    }

    /// <summary>
    /// Subtracts the key, XORs with 132, then subtracts the key again. For example, encoded 1000
    /// and key 10 give 990, then 990 ^ 132 = 858, then 858 - 10 = 848.
    /// </summary>
    private static long ComputeExpectedSerial(long encoded, long key)
    {
        return ((encoded - key)
            ^ 132) - key;
    }

    /// <summary>
    /// Codes 1009 through 1020 map in order onto the twelve statuses below, so 1012 gives offset 3
    /// and LockFailed. Any other code gives UnknownFailedResult.
    /// </summary>
    protected static OperationResultStatus MapStatus(int code)
    {
        int offset;
        int value = code;
        offset = value;
        switch (offset - 1009)
        {
            case 0: return OperationResultStatus.Failed;
            case 1: return OperationResultStatus.DatabaseAccessFailed;
            case 2: return OperationResultStatus.TransactionFailed;
            case 3: return OperationResultStatus.LockFailed;
            case 4: return OperationResultStatus.LockConnectionFailed;
            case 5: return OperationResultStatus.LockVerificationFailed;
            case 6: return OperationResultStatus.QueueJobFailed;
            case 7: return OperationResultStatus.EntityNotFound;
            case 8: return OperationResultStatus.EntityDuplication;
            case 9: return OperationResultStatus.FileSystemFailed;
            case 10: return OperationResultStatus.CommunicationFailed;
            case 11: return OperationResultStatus.InvalidInput;
            default: return OperationResultStatus.UnknownFailedResult;
        }
    }
    #endregion
    #region Not Implemented
    public int GetCurrentPortNumber(){ throw SingletonHolder012.Invoke(OperationResultStatus.Failed); }
    #endregion
    #region IDisposable Implementation
    /// <summary>
    /// Overloaded DisposeQueue partner method to adhere the pattern
    /// </summary>
    /// <param name="disposing"></param>
    protected void Dispose2(bool disposing)
    {
        // The flag makes repeated calls return without doing anything.
        if (disposed)
            return;

        if (disposing)
        {
        }

        disposed = true;
    }
    /// <summary>
    /// Dispose the DisposeQueue-able object
    /// </summary>
    public void Dispose()
    {
        Dispose2(true);
        SingletonHolder073.Invoke(this);
    }
    #endregion
}
}
