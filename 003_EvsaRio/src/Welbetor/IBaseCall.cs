/*
 * Contract for one recorded call: ids for the call, channel, flag and path, the CallDate with
 * StartTime and EndTime as TimeSpans, an int Duration, and text for direction, dialled and
 * received digits, file name and remarks.
 */
using System;

namespace EvsaRio.Welbetor
{
    public interface IBaseCall
    {
        DateTime CallDate
        {
            get;
            set;
        }

        string CallDirection
        {
            get;
            set;
        }

        int CallID
        {
            get;
            set;
        }

        int ChannelID
        {
            get;
            set;
        }

        string ChannelName
        {
            get;
            set;
        }

        string DialDigit
        {
            get;
            set;
        }

        /// <summary>
        /// Duration is an int kept beside StartTime and EndTime. Nothing in this contract keeps it
        /// equal to their difference, so an implementer has to fill each one.
        /// </summary>
        int Duration
        {
            get;
            set;
        }

        TimeSpan EndTime
        {
            get;
            set;
        }

        string FileName
        {
            get;
            set;
        }

        int FlagID
        {
            get;
            set;
        }

        int PathID
        {
            get;
            set;
        }

        string ReceivedDigit
        {
            get;
            set;
        }

        string Remarks
        {
            get;
            set;
        }

        TimeSpan StartTime
        {
            get;
            set;
        }
    }
}
