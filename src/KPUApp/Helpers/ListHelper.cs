/*
 * Supplies the fixed choice lists a UI binds to: protocols, tasks, tag types and a set of location
 * names, each built fresh per call, plus COM ports obtained from UsbBrowser. TasksEnum gives the
 * task identifiers that TaskItem entries carry.
 */
using System.Collections.Generic;
using KPUApp.Models;

namespace KPUApp.Helpers
{
    public static class ListHelper
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting one above others
        /// changes the numbers of all that follow.
        /// </summary>
        public enum TasksEnum
        {
            eReceiveKey,
            eSendIssueKey,
            eSendFillKey,
            eSendFillKeyDs100Tag,
            eSendFillKeyTier3Tag,
            eSendKiv77Profile,
            eSendKiv78Profile,
            eSendMidsLvtProfile,
            eSendAuditFile,
            eAddEquipment,
            eAddPlatform,
            eAddPlatEqpKeys,
            eSendBenignFillMessage,
            eGetVersion,
            eZeroizeKeyStatReq,
            eReceiveAuditData,
            eReadAuditData,
            eReceiveAuditData2,
            eReceiveKeyDs102CFD,
            eSendTrKekPackage,
            eSendRCMSPayload,
            eReadFdusFromFile,
            eSendBFResponseRequest,
            eSmartTBenignFillLoad,
            eSmartTBenignFillRecovery,
        };

        public static List<ProtocolItem> BuildProtocolList()
        {
            List<ProtocolItem> ret = new List<ProtocolItem>();

            // The numbers 0 and 2 are codes, not list positions; the second entry is at index 1.
            ret.Add(new ProtocolItem("DS-101", "ds101", 0));
            ret.Add(new ProtocolItem("RS232", "rs232", 2));

            return ret;
        }

        public static List<TaskItem> BuildTaskList()
        {
            List<TaskItem> ret = new List<TaskItem>();

            // Only eReceiveKey is offered, although TasksEnum declares more members.
            ret.Add(new TaskItem("Receive Key", "receivekey", TasksEnum.eReceiveKey));

            return ret;
        }

        public static List<BraroVex.Models.ComPortItem> BuildComPortList()
        {
            string lclOmniId = "";
            // Delegates entirely to UsbBrowser; the list, its order and its contents on failure
            // are whatever GetUPhileComPort returns for this id.
            return KPUApp.Models.UsbBrowser.GetUPhileComPort(lclOmniId);
        }

        public static List<NameTypeItem> BuildTagTypeList()
        {
            List<NameTypeItem> ret = new List<NameTypeItem>();

            // An entry built from an empty string comes first, ahead of the named tag types.
            ret.Add(new NameTypeItem(""));
            ret.Add(new NameTypeItem("DS100"));
            ret.Add(new NameTypeItem("JTRS"));
            ret.Add(new NameTypeItem("MIDS"));
            ret.Add(new NameTypeItem("JMPS"));
            ret.Add(new NameTypeItem("NEWCM"));

            return ret;
        }

        public static List<NameTypeItem> BuildDs100LocList()
        {
            List<NameTypeItem> ret = new List<NameTypeItem>();

            ret.Add(new NameTypeItem("WIKC"));
            ret.Add(new NameTypeItem("WIKN"));
            ret.Add(new NameTypeItem("WIKS"));
            ret.Add(new NameTypeItem("WKS0"));
            ret.Add(new NameTypeItem("TVSC"));

            return ret;
        }
    }
}
