/*
 * Declares internal contracts for fetching, validating, reading and saving records and for
 * refreshing, plus byte-sized enums for work mode and doser type.
 */
using System.Runtime.CompilerServices;

internal interface IRecordSource
{
    // Methods
    IRecord GetRecord();
}

internal interface IRefreshable
{
    // Methods
    void Refresh();
}

internal interface IRecord
{
    // Methods
    bool IsValid();
    object GetValue();
    void Save();
}

namespace BackInfoV10
{
public enum ModeWorkSystem : byte
{
    // Fields
    GuideAndVari = 1,
    /// <summary>
    /// Zero is OnlyGuide, so an unset ModeWorkSystem reads as OnlyGuide.
    /// </summary>
    OnlyGuide = 0,
    OnlyVari = 2
}

public enum TypeOfDoser : byte
{
    // Fields
    Computadora = 0,
    Fertilizadora = 1
}
}
