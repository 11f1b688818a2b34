/*
 * Queues, charges and sends SMS through three HTTP gateways, and reconciles delivery reports
 * against each client's prepaid balance. Messages are first written as Pending rows, SMSLog for
 * ordinary sends and SMSAutoLog for event and birthday wishes, with the cost debited. Background
 * threads then send pending rows through the client's provider and mark each one Sent, or leave it
 * Pending for another try. When sending goes idle, report passes ask the gateways about rows still
 * SUBMITTED, record the final status and credit refundable failures back. Static caches reload on
 * a miss, and static flags keep sending and report checking apart.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using Utility;

namespace BOL
{
    /// <summary>
    /// Every member is static, so all callers in the process share the caches, flags and counters
    /// below. The worker threads coordinate only through these fields.
    /// </summary>
    public static class SMSUtilities
    {
        #region Global_Declaration
        /// <summary>
        /// When true, the SMSLog senders start no new threads and break out of their loops after
        /// the current message, and no delivery-report pass is started. Nothing in this class sets
        /// it.
        /// </summary>
        public static bool IsFourceStop = false;
        /// <summary>
        /// IDs of SMSLog rows being sent right now. TryAddLogId and RemoveLogId lock this list, so
        /// two workers that both go through TryAddLogId cannot send the same row at once.
        /// </summary>
        static List<Int32> lstSMSLogId = new List<int>();
        /// <summary>
        /// Same role as lstSMSLogId for SMSAutoLog rows. The even and odd auto senders share it.
        /// </summary>
        static List<Int32> lstSMSAutoLogId = new List<int>();

        /// <summary>
        /// Pass number of the current RefundPromoSMS run. It is 1 or 2 while a run is active and is
        /// reset to 1 when the run ends.
        /// </summary>
        public static Int32 RefundPass = 1;
        /// <summary>
        /// Same pass counter for CheckDLRAutoSMS.
        /// </summary>
        public static Int32 AutoRefundPass = 1;

        /// <summary>
        /// Sender name used for admin clients, and for clients that have no usable approved sender
        /// name of their own.
        /// </summary>
        public static String DefaultSenderId = "TALREVIA";
        /// <summary>
        /// Comma-joined text searched with String.Contains by GetClientDefaultlSenderId. Any
        /// approved name that occurs inside this text is never picked as a client's own sender.
        /// </summary>
        public static String DefaultSenderIds = "TALREVIA, INFORM";

        /// <summary>
        /// One flag per sending slot: slot n handles SMSLog rows whose ID leaves remainder n when
        /// divided by four. RefundPromoSMS does not start while any of the four flags is true.
        /// </summary>
        public static bool IsSendingPendingSMS0;
        public static bool IsSendingPendingSMS1;
        public static bool IsSendingPendingSMS2;
        public static bool IsSendingPendingSMS3;
        /// <summary>
        /// Flags of the two SMSAutoLog senders, which split rows by odd and even SMSAutoLogId.
        /// CheckDLRAutoSMS does not start while either flag is true.
        /// </summary>
        public static bool IsSendingPendingAutoSMSOdd;
        public static bool IsSendingPendingAutoSMSEven;
        /// <summary>
        /// Keeps a single RefundPromoSMS pass loop running at a time. Only RefundPromoSMS(Object)
        /// sets and clears it.
        /// </summary>
        public static bool IsRefundingRunning;
        /// <summary>
        /// Same guard for CheckDLRAutoSMS(Object).
        /// </summary>
        public static bool IsAutoSMSRefundingRunning;
        #endregion

        #region SMS_Provider
        /// <summary>
        /// Provider cache. It is loaded lazily and replaced whenever GetSMSProvider misses an ID.
        /// </summary>
        public static List<SMSProvider> lstSMSProviderGlobal = new List<SMSProvider>();
        /// <summary>
        /// Loads the cache only while it is empty. Once filled, it returns the same list until
        /// GetSMSProvider replaces it after a miss.
        /// </summary>
        public static List<SMSProvider> GetlstSMSProvider()
        {
            if (lstSMSProviderGlobal.Count == 0)
                lstSMSProviderGlobal = DX.SelectList<SMSProvider>(new SMSProvider());
            return lstSMSProviderGlobal;
        }
        /// <summary>
        /// Looks the ID up in the cache first; on a miss it reloads every provider once and tries
        /// again. An ID still absent after the reload makes the [0] indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static SMSProvider GetSMSProvider(Int32 SMSProviderId)
        {
            List<SMSProvider> lstSMSProvider = lstSMSProviderGlobal.Where(o => o.SMSProviderId == SMSProviderId).ToList();
            if (lstSMSProvider.Count > 0)
                return lstSMSProvider[0];
            else
            {
                lstSMSProviderGlobal = DX.SelectList<SMSProvider>(new SMSProvider());
                return lstSMSProviderGlobal.Where(o => o.SMSProviderId == SMSProviderId).ToList()[0];
            }
        }
        #endregion

        #region Client
        /// <summary>
        /// Client cache that reloads on a miss, like the provider cache. GetClient never refreshes
        /// a client that is already cached, so changed client settings take effect only after
        /// ResetClient.
        /// </summary>
        public static List<Client> lstClientGlobal = new List<Client>();
        /// <summary>
        /// Replaces the whole client cache from the database. Call it after client data changes.
        /// </summary>
        public static void ResetClient()
        {
            lstClientGlobal = DX.SelectList<Client>(new Client());
        }
        /// <summary>
        /// Cached lookup that reloads all clients on a miss. An ID still missing after the reload
        /// throws from the [0] indexer.
        /// </summary>
        public static Client GetClient(Int32 ClientId)
        {
            List<Client> lstClient = lstClientGlobal.Where(o => o.ClientId == ClientId).ToList();
            if (lstClient.Count > 0)
                return lstClient[0];
            else
            {
                lstClientGlobal = DX.SelectList<Client>(new Client());
                return lstClientGlobal.Where(o => o.ClientId == ClientId).ToList()[0];
            }
        }

        #endregion

        #region SendSMS_Global
        /// <summary>
        /// Status line built by StartSendingPendingSMS for display. It holds the exception message
        /// instead when that method fails.
        /// </summary>
        public static string SMSSendingStatus = String.Empty;
        /// <summary>
        /// Last counted number of Pending SMSLog rows. It is 0 after a count-only call made while
        /// every slot is idle.
        /// </summary>
        public static int PendingSMS = 0;
        /// <summary>
        /// Either "Sending" or "Stopped", taken from the four slot flags.
        /// </summary>
        public static string SMSStatus = String.Empty;
        /// <summary>
        /// Number of Sent SMSLog rows whose delivery response is still SUBMITTED. GetRemainingSMS
        /// refreshes it on a background thread.
        /// </summary>
        public static int RefundRemainSMS = 0;
        /// <summary>
        /// Number of rows that CheckDLRStatus marked NORESPONSE since the last reset.
        /// RefundPromoSMS resets it before each batch and RefundPromoSMSSingle at its start.
        /// </summary>
        public static int ExpiredSMS = 0;

        /// <summary>
        /// Auto-log status line built by StartSendingPendingAutoSMS, or the exception message when
        /// that method fails.
        /// </summary>
        public static string AutoSMSSendingStatus = String.Empty;
        /// <summary>
        /// Last counted number of Pending SMSAutoLog rows.
        /// </summary>
        public static int AutoPendingSMS = 0;
        public static string AutoSMSStatus = String.Empty;
        /// <summary>
        /// Number of Sent auto rows still SUBMITTED, refreshed by GetRemainingAutoSMS.
        /// </summary>
        public static int RefundRemainAutoSMS = 0;
        /// <summary>
        /// Reports ordinary SMS sending and can also drive it. With IsOnlySetSMSCount true it only
        /// refreshes counters and the status line. With false it also starts the slot workers when
        /// rows are pending, or a delivery-report pass when none are.
        /// </summary>
        public static string StartSendingPendingSMS(bool IsOnlySetSMSCount)
        {
            try
            {
                // The pending count is read from the database unless this is a count-only call
                // with all four slots idle. In that case it is reported as 0 without a query.
                if (!(IsOnlySetSMSCount && !IsSendingPendingSMS0 && !IsSendingPendingSMS1 && !IsSendingPendingSMS2 && !IsSendingPendingSMS3))
                    PendingSMS = DX.SelectCount(new SMSLog() { eSMSStatus = (Int32)eSMSStatus.Pending });
                else
                    PendingSMS = 0;


                if (PendingSMS > 0)
                {
                    if (!IsOnlySetSMSCount)
                        SendPendingSMSThread();
                    // The status text reflects the slot flags as they stand at this moment.
                    if (IsSendingPendingSMS0 || IsSendingPendingSMS1 || IsSendingPendingSMS2 || IsSendingPendingSMS3)
                    {
                        SMSStatus = "Sending";
                    }
                    else
                        SMSStatus = "Stopped";
                }
                else
                {
                    // Nothing is pending, so a delivery-report pass for all clients (null client
                    // ID) starts instead.
                    if (!IsOnlySetSMSCount)
                        RefundPromoSMS(null);
                    SMSStatus = "Stopped";
                }
                // Layout: "SMS : ", the pending count, the busy slot count in brackets, "/", the
                // awaiting-report count, the expired count in brackets, the status, and the time
                // formatted with CS.HHmmss. For example, 12 pending, 2 busy slots, 40 awaiting and
                // 3 expired give "SMS : 12 [2] /40 [3] Sending" followed by the time.
                SMSSendingStatus = "SMS : " + PendingSMS.ToString() + " [" + lstThreadStack.Count.ToString() + "] /" + RefundRemainSMS.ToString() + " [" + ExpiredSMS.ToString() + "] " + SMSStatus + " " + DateTime.Now.ToString(CS.HHmmss);
                // The awaiting count is refreshed on a separate thread only after the line above
                // is built. The figure shown therefore comes from an earlier refresh.
                ThreadStart start = () => GetRemainingSMS();
                new Thread(start).Start();
            }
            catch (Exception ex)
            {
                SMSSendingStatus = ex.Message;
            }
            return SMSSendingStatus;
        }
        /// <summary>
        /// Refreshes both status lines in count-only mode. No sending is started.
        /// </summary>
        public static void SetSMSSendingCount()
        {
            StartSendingPendingSMS(true);
            StartSendingPendingAutoSMS(true);
        }
        /// <summary>
        /// Auto-log counterpart of StartSendingPendingSMS. A full call (flag false) also starts
        /// SetAutoWish, which queues today's event and birthday wishes.
        /// </summary>
        public static string StartSendingPendingAutoSMS(bool IsOnlySetAutoSMSCount)
        {
            try
            {
                // Refreshes RefundRemainAutoSMS on its own thread. The status line below may be
                // built before that thread finishes.
                ThreadStart start = () => GetRemainingAutoSMS();
                new Thread(start).Start();
                if (!IsOnlySetAutoSMSCount)
                    SetAutoWish();
                // Counts pending auto rows on a full call, or on a count-only call while either
                // auto sender runs. Otherwise it reports 0.
                if (!IsOnlySetAutoSMSCount || IsSendingPendingAutoSMSOdd || IsSendingPendingAutoSMSEven)
                    AutoPendingSMS = DX.SelectCount(new SMSAutoLog() { eSMSStatus = (Int32)eSMSStatus.Pending });
                else
                    AutoPendingSMS = 0;

                if (AutoPendingSMS > 0)
                {
                    if (!IsOnlySetAutoSMSCount)
                        SendPendingAutoSMSThread();
                    // The label names which parity worker is busy: odd only, even only, or both.
                    if (IsSendingPendingAutoSMSOdd || IsSendingPendingAutoSMSEven)
                    {
                        if (IsSendingPendingAutoSMSOdd && !IsSendingPendingAutoSMSEven)
                            AutoSMSStatus = "Auto (Odd)..";
                        else if (!IsSendingPendingAutoSMSOdd && IsSendingPendingAutoSMSEven)
                            AutoSMSStatus = "Auto (Even)..";
                        else
                            AutoSMSStatus = "Auto (Both)..";
                    }
                    else
                        AutoSMSStatus = "Auto Stopped";
                }
                else
                {
                    // With nothing pending, a full call starts a delivery-report pass for all auto
                    // rows.
                    if (!IsOnlySetAutoSMSCount)
                        CheckDLRAutoSMS(null);
                    AutoSMSStatus = "Stopped";
                }
                // Layout: "Auto : ", the pending count, "/", the awaiting-report count, the status
                // label, and the time.
                AutoSMSSendingStatus = "Auto : " + AutoPendingSMS.ToString() + "/" + RefundRemainAutoSMS.ToString() + " " + AutoSMSStatus + " " + DateTime.Now.ToString(CS.HHmmss);
            }
            catch (Exception ex)
            {
                AutoSMSSendingStatus = ex.Message;
            }
            return AutoSMSSendingStatus;
        }
        /// <summary>
        /// Validates, charges and records one outgoing SMS, then hands it to a sender. Every
        /// rejection comes back as text rather than as an exception, and the success text ends with
        /// the new SMSLog ID. SendSMS(Client, ...) treats any result containing "successful" as
        /// success.
        /// </summary>
        public static String SendSMSSchedule(Client objClient, String MessageData, String MobileNo, String SMSSMSSenderName, eRouteType RouteType, bool IsUnicode, DateTime? ScheduleTime, eSMSSource SMSSource, eSMSDisplayType SMSDisplayType, eSMSTreatment SMSTreatment = eSMSTreatment.Buffered)
        {
            try
            {
                MessageData = MessageData.Trim();

                if (string.IsNullOrEmpty(MobileNo))
                    return "EMPTY MOBILE NUMBER";

                MobileNo = BU.GetMobile(MobileNo);
                string First_Digit = MobileNo.Substring(0, 1);
                // After BU.GetMobile normalises the number, only ten-character numbers whose first
                // digit is 6, 7, 8 or 9 are accepted.
                if (string.IsNullOrEmpty(MobileNo) || MobileNo.Length != 10 || (First_Digit != "9" && First_Digit != "8" && First_Digit != "7" && First_Digit != "6"))
                    return "INVALID MOBILE NUMBER";

                // Inactive clients are refused before any balance lookup.
                if (objClient.eStatus != (Int32)(eStatus.Active))
                    return "Your Account is Deactivated.";

                Int32? CurrentSMSSubscriptionId = null;
                Int32 TotalBal = 0;
                Int32 RemSMS = 0;
                DateTime StartDate = IndianDateTime.Today;
                DateTime EndDate = IndianDateTime.Today;

                // Admin clients draw on the balance of the system admin client from
                // GetSystemAdminUserId, not on their own subscription.
                Int32 User = objClient.ClientId.Value;
                if (objClient.DesignationId.Value == (Int32)eDesignation.Admin)
                    User = GetSystemAdminUserId();

                // RemSMS stays 0 when the client has no running subscription, so the check below
                // rejects the message.
                GetRemainingAndBalSMS(User, ref TotalBal, ref RemSMS, ref StartDate, ref EndDate, ref CurrentSMSSubscriptionId);

                // Cost in billed parts; see GetSMSDeducation. For example, 200 plain characters
                // cost 2 and 150 Unicode characters cost 3.
                int SMSDeduction = GetSMSDeducation(MessageData.Length, IsUnicode);
                // The remaining units must cover the whole cost, so 2 units left against a cost of
                // 3 rejects the message.
                if (RemSMS < SMSDeduction)
                    return "SUBSCRIPTION EMPTY OR SUBSCRIPTION NOT FOUND";

                int Pass = 0;
                int Fail = 0;

                // An empty sender name is replaced by the client's default sender.
                if (String.IsNullOrEmpty(SMSSMSSenderName))
                    SMSSMSSenderName = GetClientDefaultlSenderId(objClient.ClientId.Value);

                // The row starts Pending with the client's current provider and route. The
                // static-status block below may overwrite several of these fields.
                SMSLog objSMSLog = new SMSLog()
                {
                    eSMSStatus = (Int32)eSMSStatus.Pending,
                    eSMSResponse = (Int32)eSMSResponse.Submitted,
                    ClientId = objClient.ClientId,
                    MobileNo = MobileNo,
                    SMSText = MessageData,
                    InsertDate = IndianDateTime.Now,
                    eSMSSource = (Int32)SMSSource,
                    SMSSendTime = IndianDateTime.Now,
                    SMSDeduction = SMSDeduction,
                    SenderName = SMSSMSSenderName,
                    eRouteType = objClient.eRouteType,
                    DeliveryResponseId = GetDeliveryResponseId(objClient.SMSProviderId.Value, eDeliveryResponse.SUBMITTED.ToString()).Value,
                    IsUnicode = IsUnicode,
                    SMSProviderId = objClient.SMSProviderId,
                    ScheduleTime = ScheduleTime,
                    eSMSDisplayType = (Int32)SMSDisplayType,

                };

                // A non-empty StaticSMSStatus name value turns sending off globally. The row is
                // stored already Responded and Refundable with that text as its delivery response,
                // nothing is charged and no gateway is called.
                String StaticSMSStatus = BU.GetNameValue(eNameValue.StaticSMSStatus, 0, "");
                if (!String.IsNullOrEmpty(StaticSMSStatus))
                {
                    objSMSLog.SMSProviderId = objClient.SMSProviderId;
                    objSMSLog.SMSSendTime = IndianDateTime.Now;
                    objSMSLog.MessageId = String.Empty;
                    objSMSLog.Response = "StaticStaus : " + StaticSMSStatus;
                    objSMSLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                    objSMSLog.eSMSResponse = (Int32)eSMSResponse.Refundable;
                    objSMSLog.SMSDeduction = 0;
                    objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objClient.SMSProviderId.Value, StaticSMSStatus).Value;
                    Pass++;
                }
                else
                {
                    // Normal path: the row keeps Pending status with the PENDINGZ delivery
                    // response until a worker sends it.
                    Pass++;
                    objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objClient.SMSProviderId.Value, eDeliveryResponse.PENDINGZ.ToString()).Value;
                    objSMSLog.eSMSResponse = (Int32)eSMSResponse.Pending;
                }

                // Only rows that will really be sent are charged. The stored procedure subtracts
                // SMSDeduction from the subscription found above, before the row is inserted.
                if (objSMSLog.eSMSResponse == (Int32)eSMSResponse.Pending)
                {
                    objSMSLog.MessageId = String.Empty;
                    objSMSLog.Response = String.Empty;
                    DX.ExeQuery(new Query() { SMSSubscriptionId = CurrentSMSSubscriptionId, SMSDeduction = SMSDeduction }, eSP.qry_Custom_Update_SMSSubscription_Balance);
                    Pass++;
                }
                else
                {
                    if (objSMSLog.eSMSResponse == (Int32)eSMSResponse.NotSent)
                        objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objClient.SMSProviderId.Value, eDeliveryResponse.NOTSENT.ToString());
                    Fail++;
                }

                try
                {
                    // DX.Insert returns the new SMSLogId, which both the result text and the
                    // dispatch below use.
                    objSMSLog.SMSLogId = DX.Insert(objSMSLog);
                }
                catch (Exception ex)
                {
                    FileWriteW.Error("SendSMSSchedule", true, true, "", ex.Message, ex.Source, ex.StackTrace);
                    // If the insert fails after the charge, the same procedure runs with the
                    // negated cost so the balance is given back.
                    if (objSMSLog.eSMSResponse == (Int32)eSMSResponse.Pending)
                        DX.ExeQuery(new Query() { SMSSubscriptionId = CurrentSMSSubscriptionId, SMSDeduction = -1 * SMSDeduction }, eSP.qry_Custom_Update_SMSSubscription_Balance);
                    return "WEB-SERVER ERROR. (" + ex.Message + ")";
                }

                if (!IsSendingPendingSMS0 || !IsSendingPendingSMS1 || !IsSendingPendingSMS2 || !IsSendingPendingSMS3)
                {
                    // Buffered messages from every source except HttpRequest and ZOHO go through
                    // the four slot workers. Direct-treatment messages and those two sources are
                    // sent for this row alone, without waiting for a worker.
                    if (SMSTreatment != eSMSTreatment.Direct && SMSSource != eSMSSource.HttpRequest && SMSSource != eSMSSource.ZOHO)
                    {
                        SendPendingSMSThread();
                    }
                    else
                        if ((objSMSLog.SMSLogId % 22) == 0)
                        SendPendingSMSSingle(objSMSLog);
                    else
                        new Thread(() => SendPendingSMSSingle(objSMSLog)).Start();
                }

                if (Pass == 0)
                    return "SMS Sending Fail.ID:" + objSMSLog.SMSLogId;
                return "OPERATION SUCCESSFUL.ID:" + objSMSLog.SMSLogId;
            }
            catch (Exception ex)
            {
                return "WEB-SERVER ERROR. (" + ex.Message + ")";
            }
        }
        /// <summary>
        /// Reads the first cell of the procedure's result, the number of Sent SMSLog rows still
        /// marked SUBMITTED, and stores it for the status line.
        /// </summary>
        public static int GetRemainingSMS()
        {
            RefundRemainSMS = Utility.Validation.zToInt(DX.Select(new Query() { DeliveryResponseName = eDeliveryResponse.SUBMITTED.ToString(), eSMSStatus = (Int32)eSMSStatus.Sent }, eSP.qry_SMSLogSubmittedCount).Rows[0][0]).Value;
            return RefundRemainSMS;
        }
        #endregion

        #region SendSMSLogSMS
        /// <summary>
        /// Cleared while SendSMSIfPending is handing out rows, so SendPendingSMSThread starts no
        /// second dispatcher. It is set again when dispatch ends.
        /// </summary>
        private static bool IsReadytoStartThread = true;
        /// <summary>
        /// Number of slots. A row's slot is SMSLogId % MaxThread, and the IsSendingPendingSMS0 to 3
        /// flags and the switch statements below assume the value 4.
        /// </summary>
        private static int MaxThread = 4;
        /// <summary>
        /// Slot numbers currently owned by a SendPendingSMS worker. SendPendingSMS checks for a
        /// number before adding it.
        /// </summary>
        private static List<int> lstThreadStack = new List<int>();
        /// <summary>
        /// Entry point for buffered sending. It starts one dispatcher thread unless sending is
        /// force-stopped or a dispatcher is already running.
        /// </summary>
        public static void SendPendingSMSThread()
        {
            if (IsFourceStop || !IsReadytoStartThread)
                return;
            IsReadytoStartThread = false;
            new Thread(SendSMSIfPending).Start();
        }
        /// <summary>
        /// Reads all Pending SMSLog rows once and starts one SendPendingSMS thread per idle slot,
        /// each with the rows of that slot. For example, pending IDs 10 to 14 with every slot idle
        /// give slot 0 row 12, slot 1 row 13, slot 2 rows 10 and 14, and slot 3 row 11.
        /// </summary>
        private static void SendSMSIfPending()
        {
            // With every slot busy there is nothing to hand out.
            if (lstThreadStack.Count == MaxThread)
                return;
            DataTable dtSMSLog = DX.Select(new SMSLog() { eSMSStatus = (Int32)eSMSStatus.Pending });
            if (dtSMSLog.Rows.Count > 0)
            {
                for (int i = 0; i < MaxThread; i++)
                {
                    if (lstThreadStack.Contains(i))
                        continue;
                    // DataTable filter that selects the rows of slot i, i.e. ID % 4 = i.
                    DataRow[] drSMSLog = dtSMSLog.Select(CS.SMSLogId + " % " + MaxThread + " = " + i);
                    if (drSMSLog.Length > 0)
                    {
                        new Thread(() => SendPendingSMS(drSMSLog)).Start();
                        Thread.Sleep(50);
                        // Rows just handed out are removed from the working table so no later slot
                        // receives them. When nothing is left, Clone keeps the schema with no
                        // rows, because CopyToDataTable throws on an empty array.
                        DataRow[] drRest = dtSMSLog.Select(CS.SMSLogId + " % " + MaxThread + " <> " + i);
                        if (drRest.Length > 0)
                            dtSMSLog = drRest.CopyToDataTable();
                        else
                            dtSMSLog = dtSMSLog.Clone();
                        Thread.Sleep(50);
                    }
                }
            }
            IsReadytoStartThread = true;
        }
        /// <summary>
        /// Worker for one slot. It claims the slot, sends each row of the batch through
        /// SendPendingSMSSingle and releases the slot. It then dispatches again or starts a
        /// delivery-report pass.
        /// </summary>
        private static void SendPendingSMS(DataRow[] drSMSLog)
        {
            if (IsFourceStop || drSMSLog.Length == 0)
                return;

            // The slot is taken from the first row. The dispatcher's filter gives every row in a
            // batch the same remainder.
            Int32 Modulo = Utility.Validation.zToIntVal(drSMSLog[0][CS.SMSLogId]) % MaxThread;

            // If another worker already owns this slot, the batch is dropped here. Its rows stay
            // Pending in the database for a later dispatch.
            if (lstThreadStack.Contains(Modulo))
                return;
            lstThreadStack.Add(Modulo);
            bool IsProgressed = false;
            switch (Modulo)
            {
                case 0:
                    IsSendingPendingSMS0 = true;
                    break;
                case 1:
                    IsSendingPendingSMS1 = true;
                    break;
                case 2:
                    IsSendingPendingSMS2 = true;
                    break;
                case 3:
                    IsSendingPendingSMS3 = true;
                    break;
            }
            try
            {
                List<SMSLog> objSMSLog = DX.SelectList<SMSLog>(new SMSLog(), drSMSLog);
                foreach (SMSLog item in objSMSLog)
                {
                    if (IsFourceStop)
                    {
                        break;
                    }
                    // TryAddLogId skips a row another thread is already sending, and otherwise
                    // marks the row in flight. RemoveLogId releases it after the attempt.
                    if (TryAddLogId(lstSMSLogId, item.SMSLogId.Value))
                    {
                        SendPendingSMSSingle(item);
                        // SendPendingSMSSingle changes the status on this same object only when it
                        // sends the row, applies the static status or records empty text. Gateway
                        // failures are written through a new object, so the item stays Pending and
                        // does not count as progress.
                        if (item.eSMSStatus != (Int32)eSMSStatus.Pending)
                            IsProgressed = true;
                        RemoveLogId(lstSMSLogId, item.SMSLogId.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions while loading or sending the batch are swallowed, so the slot is
                // still released below.
                String Infomesg = ex.Message;
            }
            lstThreadStack.Remove(Modulo);
            switch (Modulo)
            {
                case 0:
                    IsSendingPendingSMS0 = false;
                    break;
                case 1:
                    IsSendingPendingSMS1 = false;
                    break;
                case 2:
                    IsSendingPendingSMS2 = false;
                    break;
                case 3:
                    IsSendingPendingSMS3 = false;
                    break;
            }
            // After a batch that made progress, the worker runs the dispatcher itself on this
            // thread to pick up rows that became Pending meanwhile. A batch with no progress ends
            // the chain, and its failing rows wait for the next outside trigger.
            if (IsProgressed)
                SendSMSIfPending();
            // The last worker to finish, with all four flags clear, starts a delivery-report pass
            // for all clients unless sending was force-stopped.
            if (!IsSendingPendingSMS0 && !IsSendingPendingSMS1 && !IsSendingPendingSMS2 && !IsSendingPendingSMS3 && !IsFourceStop)
                RefundPromoSMS(null);
        }
        /// <summary>
        /// Under a lock on the list itself, adds LogId unless it is already present. It returns
        /// false when another thread holds the ID. Each list is its own lock object, so the SMSLog
        /// and auto lists lock independently.
        /// </summary>
        private static bool TryAddLogId(List<Int32> lstLogId, Int32 LogId)
        {
            lock (lstLogId)
            {
                if (lstLogId.Contains(LogId))
                    return false;
                lstLogId.Add(LogId);
                return true;
            }
        }
        /// <summary>
        /// Releases an ID taken by TryAddLogId, under the same lock.
        /// </summary>
        private static void RemoveLogId(List<Int32> lstLogId, Int32 LogId)
        {
            lock (lstLogId)
                lstLogId.Remove(LogId);
        }
        /// <summary>
        /// Starts the fixed-slot workers SendPendingSMS0 to SendPendingSMS3, one for each slot
        /// whose flag is clear. Unlike SendSMSIfPending, each of these workers queries its own
        /// rows.
        /// </summary>
        private static void SendSMSIfPendingOld()
        {
            if (!IsSendingPendingSMS0)
                new Thread(SendPendingSMS0).Start();
            if (!IsSendingPendingSMS1)
                new Thread(SendPendingSMS1).Start();
            if (!IsSendingPendingSMS2)
                new Thread(SendPendingSMS2).Start();
            if (!IsSendingPendingSMS3)
                new Thread(SendPendingSMS3).Start();
        }
        /// <summary>
        /// Fixed-slot worker for slot 0. It runs up to three rounds, each fetching rows through
        /// qry_SMSLogModulowise and sending those with SMSLogId % 4 == 0 that no other thread
        /// holds. The three methods below differ only in the slot number.
        /// </summary>
        private static void SendPendingSMS0()
        {
            if (IsFourceStop)
                return;
            IsSendingPendingSMS0 = true;
            bool blRefundPromoSMS = false;
            try
            {
                int count = 0;
                // The loop ends after three rounds, on force stop, or as soon as a round finds no
                // rows.
                while (IsSendingPendingSMS0 && count < 3)
                {
                    if (IsFourceStop)
                    {
                        break;
                    }
                    DataTable dtSMSLog = DX.Select(new Query() { Modulo = 0 }, eSP.qry_SMSLogModulowise);
                    if (dtSMSLog.Rows.Count == 0)
                    {
                        break;
                    }
                    blRefundPromoSMS = true;
                    List<SMSLog> objSMSLog = DX.SelectList<SMSLog>(new SMSLog(), dtSMSLog.Select());
                    foreach (SMSLog item in objSMSLog)
                    {
                        if (IsFourceStop)
                        {
                            break;
                        }
                        // The remainder test repeats the slot filter on each row before sending,
                        // and TryAddLogId keeps rows already in flight elsewhere from being sent
                        // twice.
                        if (item.SMSLogId % 4 == 0 && TryAddLogId(lstSMSLogId, item.SMSLogId.Value))
                        {
                            SendPendingSMSSingle(item);
                            RemoveLogId(lstSMSLogId, item.SMSLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingSMS0 = false;
            // A refund pass starts only if at least one round found rows.
            if (blRefundPromoSMS && !IsFourceStop)
                RefundPromoSMS(null);
        }
        /// <summary>
        /// Slot 1 copy of SendPendingSMS0, with the same round and refund rules.
        /// </summary>
        private static void SendPendingSMS1()
        {
            if (IsFourceStop)
                return;
            IsSendingPendingSMS1 = true;
            bool blRefundPromoSMS = false;
            try
            {
                int count = 0;
                while (IsSendingPendingSMS1 && count < 3)
                {
                    if (IsFourceStop)
                    {
                        break;
                    }
                    DataTable dtSMSLog = DX.Select(new Query() { Modulo = 1 }, eSP.qry_SMSLogModulowise);
                    if (dtSMSLog.Rows.Count == 0)
                    {
                        break;
                    }
                    blRefundPromoSMS = true;
                    List<SMSLog> objSMSLog = DX.SelectList<SMSLog>(new SMSLog(), dtSMSLog.Select());
                    foreach (SMSLog item in objSMSLog)
                    {
                        if (IsFourceStop)
                        {
                            break;
                        }
                        if (item.SMSLogId % 4 == 1 && TryAddLogId(lstSMSLogId, item.SMSLogId.Value))
                        {
                            SendPendingSMSSingle(item);
                            RemoveLogId(lstSMSLogId, item.SMSLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingSMS1 = false;
            if (blRefundPromoSMS && !IsFourceStop)
                RefundPromoSMS(null);
        }
        /// <summary>
        /// Slot 2 copy of SendPendingSMS0, with the same round and refund rules.
        /// </summary>
        private static void SendPendingSMS2()
        {
            if (IsFourceStop)
                return;
            IsSendingPendingSMS2 = true;
            bool blRefundPromoSMS = false;
            try
            {
                int count = 0;
                while (IsSendingPendingSMS2 && count < 3)
                {
                    if (IsFourceStop)
                    {
                        break;
                    }
                    DataTable dtSMSLog = DX.Select(new Query() { Modulo = 2 }, eSP.qry_SMSLogModulowise);
                    if (dtSMSLog.Rows.Count == 0)
                    {
                        break;
                    }
                    blRefundPromoSMS = true;
                    List<SMSLog> objSMSLog = DX.SelectList<SMSLog>(new SMSLog(), dtSMSLog.Select());
                    foreach (SMSLog item in objSMSLog)
                    {
                        if (IsFourceStop)
                        {
                            break;
                        }
                        if (item.SMSLogId % 4 == 2 && TryAddLogId(lstSMSLogId, item.SMSLogId.Value))
                        {
                            SendPendingSMSSingle(item);
                            RemoveLogId(lstSMSLogId, item.SMSLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingSMS2 = false;
            if (blRefundPromoSMS && !IsFourceStop)
                RefundPromoSMS(null);
        }
        /// <summary>
        /// Slot 3 copy of SendPendingSMS0, with the same round and refund rules.
        /// </summary>
        private static void SendPendingSMS3()
        {
            if (IsFourceStop)
                return;
            IsSendingPendingSMS3 = true;
            bool blRefundPromoSMS = false;
            try
            {
                int count = 0;
                while (IsSendingPendingSMS3 && count < 3)
                {
                    if (IsFourceStop)
                    {
                        break;
                    }
                    DataTable dtSMSLog = DX.Select(new Query() { Modulo = 3 }, eSP.qry_SMSLogModulowise);
                    if (dtSMSLog.Rows.Count == 0)
                    {
                        break;
                    }
                    blRefundPromoSMS = true;
                    List<SMSLog> objSMSLog = DX.SelectList<SMSLog>(new SMSLog(), dtSMSLog.Select());
                    foreach (SMSLog item in objSMSLog)
                    {
                        if (IsFourceStop)
                        {
                            break;
                        }
                        if (item.SMSLogId % 4 == 3 && TryAddLogId(lstSMSLogId, item.SMSLogId.Value))
                        {
                            SendPendingSMSSingle(item);
                            RemoveLogId(lstSMSLogId, item.SMSLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingSMS3 = false;
            if (blRefundPromoSMS && !IsFourceStop)
                RefundPromoSMS(null);
        }
        /// <summary>
        /// Sends one SMSLog row and writes the outcome back. Outcomes are: static-status shortcut
        /// (Responded, Refundable); empty text (Responded, NotSent); accepted by the gateway (Sent,
        /// SUBMITTED); refundable rejection; stale empty reply (NotSent); or any other reply, which
        /// only stores the response and leaves the row Pending for another round.
        /// </summary>
        private static void SendPendingSMSSingle(SMSLog objSMSLog)
        {
            try
            {
                // Same global static-status switch as in SendSMSSchedule. Rows queued before the
                // switch was set are closed here without a gateway call.
                String StaticSMSStatus = BU.GetNameValue(eNameValue.StaticSMSStatus, 0, "");
                if (!String.IsNullOrEmpty(StaticSMSStatus))
                {
                    objSMSLog.SMSSendTime = IndianDateTime.Now;
                    objSMSLog.MessageId = String.Empty;
                    objSMSLog.Response = "StaticStaus : " + StaticSMSStatus;
                    objSMSLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                    objSMSLog.eSMSResponse = (Int32)eSMSResponse.Refundable;
                    objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objSMSLog.SMSProviderId.Value, StaticSMSStatus).Value;
                    DX.UpdateAsync(objSMSLog);
                    return;
                }

                // The provider comes from the client's current setting, not from the SMSProviderId
                // stored on the row. A client moved to another provider therefore sends its
                // pending rows through the new one.
                SMSProvider objSMSProvider = GetSMSProvider(GetClient(objSMSLog.ClientId.Value).SMSProviderId.Value);
                if (string.IsNullOrEmpty(objSMSLog.SMSText))
                {
                    objSMSLog.SMSProviderId = objSMSProvider.SMSProviderId;
                    objSMSLog.SMSSendTime = IndianDateTime.Now;
                    objSMSLog.MessageId = String.Empty;
                    objSMSLog.Response = "Empty Text";
                    objSMSLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                    objSMSLog.eSMSResponse = (Int32)eSMSResponse.NotSent;
                    objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.PARA_MISS.ToString()).Value;

                    DX.UpdateAsync(objSMSLog);
                }
                else
                {
                    // A sender name of any length other than six characters is replaced with the
                    // client's default sender before sending.
                    if (objSMSLog.SenderName.Length != 6)
                        objSMSLog.SenderName = GetClientDefaultlSenderId(objSMSLog.ClientId.Value);

                    String MessageId = String.Empty;

                    String Response = String.Empty;
                    // Re-reads the row. If it is no longer Pending because another path already
                    // handled it, nothing is sent.
                    SMSLog objDBSMSLog = new SMSLog() { SMSLogId = objSMSLog.SMSLogId, eSMSStatus = (Int32)eSMSStatus.Pending };
                    if (DX.SelectCount(objDBSMSLog) == 0)
                        return;

                    // A Pending result from the provider method means the gateway accepted the
                    // message and returned an ID.
                    objSMSLog.eSMSResponse = (Int32)SendSMS_AllProvider(objSMSLog, objSMSProvider, ref MessageId, ref Response);
                    if (objSMSLog.eSMSResponse == (Int32)eSMSResponse.Pending)
                    {
                        objSMSLog.SMSProviderId = objSMSProvider.SMSProviderId;
                        objSMSLog.SMSSendTime = IndianDateTime.Now;
                        objSMSLog.MessageId = MessageId;
                        objSMSLog.Response = Response;
                        objSMSLog.eSMSStatus = (Int32)eSMSStatus.Sent;
                        objSMSLog.DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.SUBMITTED.ToString()).Value;
                        // Accepted messages are saved with the synchronous DX.Update; every other
                        // outcome here uses DX.UpdateAsync.
                        DX.Update(objSMSLog);
                    }
                    else
                    {
                        // Replies are compared lower-cased with spaces removed, so "Spam Keyword
                        // found" becomes "spamkeywordfound" and matches. These three kinds of
                        // reply close the row as Refundable.
                        if (Response.ToLower().Replace(" ", "").Contains("spamkeyword") ||
                            Response.ToLower().Replace(" ", "").Contains("messagesuccessfullysubmitted") ||
                                Response.ToLower().Replace(" ", "").Contains("invalidnumber"))
                        {
                            int DeliveryResponseId = 0;
                            // "invalid number" and "message successfully submitted" replies are
                            // recorded as OBlackListed, and a spam-keyword reply as OSpamKeyword.
                            if (Response.ToLower().Replace(" ", "").Contains("invalidnumber") ||
                                Response.ToLower().Replace(" ", "").Contains("messagesuccessfullysubmitted"))
                                DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OBlackListed.ToString()).Value;
                            else
                                DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OSpamKeyword.ToString()).Value;
                            DX.UpdateAsync(new SMSLog
                            {
                                SMSLogId = objSMSLog.SMSLogId,
                                SMSProviderId = objSMSProvider.SMSProviderId,
                                SMSSendTime = IndianDateTime.Now,

                                eSMSStatus = (Int32)eSMSStatus.Responded,
                                eSMSResponse = (Int32)eSMSResponse.Refundable,
                                DeliveryResponseId = DeliveryResponseId,

                                Response = Response
                            });
                        }
                        else
                            if ((Utility.Validation.zIsNullOrEmpty(Response) || Response == "0") && objSMSLog.InsertDate.Value.AddDays(1) < IndianDateTime.Now)
                        {
                            int DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OSpamKeyword.ToString()).Value;
                            DX.UpdateAsync(new SMSLog
                            {
                                SMSLogId = objSMSLog.SMSLogId,
                                SMSProviderId = objSMSProvider.SMSProviderId,
                                SMSSendTime = IndianDateTime.Now,

                                eSMSStatus = (Int32)eSMSStatus.Responded,
                                eSMSResponse = (Int32)eSMSResponse.NotSent,
                                DeliveryResponseId = DeliveryResponseId,

                                Response = Response
                            });
                        }
                        else
                            DX.UpdateAsync(new SMSLog
                            {
                                SMSLogId = objSMSLog.SMSLogId,
                                Response = Response
                            });
                    }
                }

            }
            catch (Exception ex)
            {
                // On an exception the message is written to Response, the row keeps its status,
                // and the error is logged.
                DX.UpdateAsync(new SMSLog
                {
                    SMSLogId = objSMSLog.SMSLogId,
                    Response = ex.Message
                });
                FileWriteW.Error("SendPendingSMS", true, true, "", ex.Message, ex.Source, ex.StackTrace);
            }

        }
        /// <summary>
        /// Chooses the sender by ProviderCompany. Two provider values have their own request
        /// format, and every other value goes to the default gateway sender. The row must carry
        /// non-null eRouteType, IsUnicode and eSMSDisplayType, because each is read with .Value.
        /// </summary>
        private static eSMSResponse SendSMS_AllProvider(SMSLog objSMSLog, SMSProvider objSMSProvider, ref String MessageId, ref String Response)
        {
            if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.MADzSMS)
                return SendSMS_MADzUnicodeSchedule(objSMSLog.SMSText, objSMSLog.MobileNo, objSMSLog.SenderName, (eRouteType)objSMSLog.eRouteType.Value, objSMSLog.IsUnicode.Value, objSMSLog.ScheduleTime, objSMSProvider, (eSMSDisplayType)objSMSLog.eSMSDisplayType.Value, ref MessageId, ref Response);
            else
                if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.BulkSMSIndia)
                return SendSMS_BulkSMSIndiaUnicodeSchedule(objSMSLog.SMSText, objSMSLog.MobileNo, objSMSLog.SenderName, (eRouteType)objSMSLog.eRouteType.Value, objSMSLog.IsUnicode.Value, objSMSLog.ScheduleTime, objSMSProvider, (eSMSDisplayType)objSMSLog.eSMSDisplayType.Value, ref MessageId, ref Response);
            else
                return SendSMS_GatewayUnicodeSchedule(objSMSLog.SMSText, objSMSLog.MobileNo, objSMSLog.SenderName, (eRouteType)objSMSLog.eRouteType.Value, objSMSLog.IsUnicode.Value, objSMSLog.ScheduleTime, objSMSProvider, (eSMSDisplayType)objSMSLog.eSMSDisplayType.Value, ref MessageId, ref Response);
        }
        /// <summary>
        /// Starts RefundPromoSMS(Object) on a new thread, wrapping the optional client ID in
        /// ClientIds. A null ID checks every client.
        /// </summary>
        public static void RefundPromoSMS(Int32? ClientId)
        {
            try
            {
                RefundPass = 1;
                new Thread(() => RefundPromoSMS((Object)new ClientIds { ClientId = ClientId })).Start();
            }
            catch { }
        }
        /// <summary>
        /// Delivery-report pass for SMSLog: up to two passes over Sent rows still SUBMITTED, each
        /// row checked with its gateway by CheckDLRStatus. It returns at once if a pass is already
        /// running or any slot is sending.
        /// </summary>
        public static void RefundPromoSMS(Object objClientId)
        {
            // Backlog limit. If a slot starts sending during the pass and more than 100 rows are
            // Pending, the pass stops.
            int ThreadSafeCount = 100;
            if (IsRefundingRunning || (IsSendingPendingSMS0 || IsSendingPendingSMS1 || IsSendingPendingSMS2 || IsSendingPendingSMS3))
                return;

            IsRefundingRunning = true;
            // The argument must be a ClientIds. ClientId or SMSLogId narrows the pass; both null
            // means every client.
            Int32? ClientId = ((ClientIds)objClientId).ClientId;
            Int32? SMSLogId = ((ClientIds)objClientId).SMSLogId;

            try
            {
                RefundPass = 1;

                while (RefundPass <= 2)
                {
                    Int32 SMSProviderId = 0;
                    // For one client or one row, the provider is resolved first so its SUBMITTED
                    // response ID can serve as a filter. With neither, SMSProviderId stays 0 and
                    // the all-client procedure is used.
                    if (ClientId.HasValue)
                        SMSProviderId = GetClient(ClientId.Value).SMSProviderId.Value;
                    else
                        if (SMSLogId.HasValue)
                        SMSProviderId = Utility.Validation.zToInt(DX.Select(new SMSLog() { SMSLogId = SMSLogId }, new SMSLog() { SMSProviderId = 0 }).Rows[0][CS.SMSProviderId]).Value;

                    DataTable dtSMSLog = new DataTable();
                    if (SMSProviderId == 0)
                    {
                        dtSMSLog = DX.Select(new Query() { DeliveryResponseName = eDeliveryResponse.SUBMITTED.ToString(), eSMSStatus = (Int32)eSMSStatus.Sent }, eSP.qry_SMSLogSubmitted);
                    }
                    else
                    {
                        dtSMSLog = DX.Select(new SMSLog() { ClientId = ClientId, DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, eDeliveryResponse.SUBMITTED.ToString()).Value, SMSLogId = SMSLogId, eSMSStatus = (Int32)eSMSStatus.Sent });
                    }

                    if (dtSMSLog.Rows.Count > 0)
                    {
                        try
                        {
                            // Keeps rows that are unscheduled or whose schedule time has passed,
                            // oldest send time first, so future scheduled messages are not checked
                            // early. The time is compared as text in the DataTable filter, which
                            // depends on the current culture's date format.
                            dtSMSLog = dtSMSLog.Select(CS.ScheduleTime + " Is Null OR " + CS.ScheduleTime + "< '" + IndianDateTime.Now.ToString() + "'", "SMSSendTime").CopyToDataTable();
                        }
                        catch { }
                        Boolean IsReset = false;
                        ExpiredSMS = 0;
                        for (int i = 0; i < dtSMSLog.Rows.Count; i++)
                        {
                            try
                            {
                                if (IsSendingPendingSMS0 || IsSendingPendingSMS1 || IsSendingPendingSMS2 || IsSendingPendingSMS3)
                                {
                                    // Checked only at rows 0, 100, 200 and so on, so the pending
                                    // count is queried at most once per hundred rows.
                                    if (i % 100 == 0)
                                        if (DX.SelectCount(new SMSLog() { eSMSStatus = (Int32)eSMSStatus.Pending }) > ThreadSafeCount)
                                        {
                                            IsReset = true;
                                            break;
                                        }
                                }
                                SMSProvider objSMSProvider = GetSMSProvider(Convert.ToInt32(dtSMSLog.Rows[i]["SMSProviderId"]));

                                CheckDLRAllProvider(dtSMSLog.Rows[i], objSMSProvider);
                            }
                            catch { }
                        }
                        // A backlog stop also ends the outer pass loop, so the second pass is
                        // skipped.
                        if (IsReset)
                        {
                            break;
                        }
                    }
                    else
                    {
                        // A pass with nothing to check ends the loop early.
                        break;
                    }

                    // The second pass runs the same query again and catches rows that are still
                    // SUBMITTED, including any sent during the first pass.
                    RefundPass = RefundPass + 1;
                }
                RefundPass = 1;
            }
            catch (Exception ex)
            {
                String Infomesg = ex.ToString();
            }
            IsRefundingRunning = false;

        }
        /// <summary>
        /// Checks delivery reports synchronously for the rows matching the given ClientIds. With
        /// IsRecheckResponse false, only Sent rows still SUBMITTED for the provider are read, and
        /// SMSProviderId must be set. With true, the status and response filters are dropped, so
        /// rows already Responded are queried again.
        /// </summary>
        public static void RefundPromoSMSSingle(Object objClientId, bool IsRecheckResponse)
        {
            Int32? ClientId = ((ClientIds)objClientId).ClientId;
            Int32? SMSLogId = ((ClientIds)objClientId).SMSLogId;
            Int32? SMSProviderId = ((ClientIds)objClientId).SMSProviderId;

            try
            {
                SMSLog objSMSLog = new SMSLog() { ClientId = ClientId, DeliveryResponseId = (!IsRecheckResponse ? GetDeliveryResponseId(SMSProviderId.Value, eDeliveryResponse.SUBMITTED.ToString()).Value : (Int32?)null), SMSLogId = SMSLogId, eSMSStatus = (!IsRecheckResponse ? (Int32)eSMSStatus.Sent : (Int32?)null) };
                DataTable dtSMSLog = DX.Select(objSMSLog);
                ExpiredSMS = 0;

                for (int i = 0; i < dtSMSLog.Rows.Count; i++)
                {
                    SMSProvider objSMSProvider = GetSMSProvider(Convert.ToInt32(dtSMSLog.Rows[i]["SMSProviderId"]));

                    CheckDLRAllProvider(dtSMSLog.Rows[i], objSMSProvider);
                }
            }
            catch { }
        }
        /// <summary>
        /// Single funnel for report checks; it delegates to CheckDLRStatus.
        /// </summary>
        private static void CheckDLRAllProvider(DataRow drSMSLog, SMSProvider objSMSProvider)
        {
            CheckDLRStatus(drSMSLog, objSMSProvider);
        }
        /// <summary>
        /// Builds a GET request for the default gateway and classifies the reply. "0" is NotSent, a
        /// reply without a usable message ID is Fail, and anything else is Pending (accepted). Any
        /// exception is logged and returns Fail.
        /// </summary>
        private static eSMSResponse SendSMS_GatewayUnicodeSchedule(string SMSText, string MobileNo, string SMSSMSSenderName, eRouteType RouteType, bool IsUnicode, DateTime? ScheduleTime, SMSProvider objSMSProvider, eSMSDisplayType SMSDisplayType, ref string MessageId, ref string Response)
        {
            // Text longer than 1000 characters is cut to its first 999; text of exactly 1000 is
            // kept.
            if (SMSText.Length > 1000) SMSText = SMSText.Substring(0, 999);

            Boolean IsNothingReceived = true;
            // Escapes the characters that would break the query string. The rest of the text goes
            // into the URL as is.
            ReplaceSpecialChar_Gateway(ref SMSText, IsUnicode);

            string server = "login.smsgatewayhub.com";
            string APIKey = objSMSProvider.APIKey;
            try
            {
                string Address = "http://" + server + "/" + "api/mt/SendSMS?APIKey=" + APIKey + "&number=" + MobileNo + "&senderid=" + SMSSMSSenderName + "&text=" + SMSText;
                // The promotional route uses channel 1 and every other route channel 2. DCS 8
                // marks Unicode text and 0 plain text.
                if (RouteType == eRouteType.Promotional)
                    Address += "&channel=1";
                else
                    Address += "&channel=2";

                Address += "&DCS=" + (IsUnicode ? "8" : "0");

                if (SMSDisplayType == eSMSDisplayType.Flash)
                    Address += "&flashsms=1";
                else
                    Address += "&flashsms=0";

                // A schedule is sent only when it is more than five minutes ahead; nearer or past
                // times go out at once. The "/" in the custom format is the culture's date
                // separator, so the Replace forces slashes.
                if (ScheduleTime.HasValue)
                    if (ScheduleTime.Value > IndianDateTime.Now.AddMinutes(5))
                        Address += "&schedtime=" + ScheduleTime.Value.ToString("yyyy/MM/dd hh:mm:ss tt").Replace("-", "/");

                Response = BU.APICall(Address, "GET", 600000);
                // Marks that the gateway answered, so the error log below shows whether the
                // failure came before or after the call returned.
                IsNothingReceived = false;
                MessageId = GetGatewayMessageId(Response);

                if (Response == "0")
                    return eSMSResponse.NotSent;
                else
                    return (eSMSResponse)(Utility.Validation.zIsNullOrEmpty(MessageId) ? (Int32)eSMSResponse.Fail : (Int32)eSMSResponse.Pending);
            }
            catch (Exception ex)
            {
                FileWriteW.Error("GatewayError", true, true, "", "BeforeAPICall : " + IsNothingReceived.ToString() + Environment.NewLine + ex.Message, ex.Source, ex.StackTrace);

                return eSMSResponse.Fail;
            }
        }
        /// <summary>
        /// Asks the gateway for the delivery status of one SMSLog row and updates the row. A
        /// refundable final status credits the balance back for an active promotional client.
        /// </summary>
        private static void CheckDLRStatus(DataRow drSMSLog, SMSProvider objSMSProvider)
        {
            // Only the first of a comma-separated list of message IDs is checked. An empty ID
            // leaves nothing to ask for, so the row is closed as UNDELIV.
            string MessageId = drSMSLog["MessageId"].ToString().Split(',')[0];
            if (string.IsNullOrEmpty(MessageId))
            {
                DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog["SMSLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSLog["SMSProviderId"]), eDeliveryResponse.UNDELIV.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
            }
            else
            {
                string Response = "";
                if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.MADzSMS)
                    Response = BU.APICall("http://mobileadz.in/dlr.aspx?msgid=" + MessageId, "GET", 600000);
                else
                if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.BulkSMSIndia)
                    Response = BU.APICall("http://sms.bulksmsind.in/getDLR?username=" + objSMSProvider.UserName + "&apikey=" + objSMSProvider.APIKey + "&msgid=" + MessageId, "GET", 600000);
                else
                    Response = BU.APICall("http://login.smsgatewayhub.com/smsapi/checkdelivery.aspx?user=" + objSMSProvider.UserName + "&password=" + objSMSProvider.Password + "&messageid=" + MessageId, "GET", 600000);

                // "0", an HTML page or an invalid-login reply carries no status. Such a row
                // expires as NORESPONSE only when InsertDate plus one day is before the start of
                // today and any schedule time has passed. A row inserted yesterday therefore waits
                // until tomorrow.
                if (Response == "0" || Response.StartsWith("<!DOCTYPE") || Response.Replace(" ", "").Contains("Failed#InvalidLogin"))
                {
                    if (Convert.ToDateTime(drSMSLog["InsertDate"]).AddDays(1) < IndianDateTime.Today && (Utility.Validation.zIsNullOrEmpty(drSMSLog[CS.ScheduleTime]) || Convert.ToDateTime(drSMSLog[CS.ScheduleTime]) < IndianDateTime.Now))
                    {
                        DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog["SMSLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSLog["SMSProviderId"]), eDeliveryResponse.NORESPONSE.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
                        ExpiredSMS++;
                    }
                }
                else
                {
                    // Strips JSON punctuation and the key name from this provider's reply, so
                    // [{"dlr_status":"DELIVERED"}] becomes DELIVERED.
                    if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.BulkSMSIndia)
                        Response = Response.Replace("[", "").Replace("{", "").Replace("\"", "").Replace(":", "").Replace("}", "").Replace("]", "").Replace("dlr_status", "");
                    // Maps the reply SUBMITED to SUBMITTED so the check below matches it.
                    if (Response == "SUBMITED") Response = eDeliveryResponse.SUBMITTED.ToString();
                    // Pending, submitted or a bare "#" means no final status yet. The row expires
                    // under the same age rule; otherwise only its delivery response is set back to
                    // SUBMITTED if it differs.
                    if (Response.ToUpper().Contains("PENDING") || Response.ToUpper().Contains("SUBMITTED") || Response.Trim() == "#")
                    {
                        if (Convert.ToDateTime(drSMSLog["InsertDate"]).AddDays(1) < IndianDateTime.Today && (Utility.Validation.zIsNullOrEmpty(drSMSLog[CS.ScheduleTime]) || Convert.ToDateTime(drSMSLog[CS.ScheduleTime]) < IndianDateTime.Now))
                        {
                            DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog["SMSLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSLog["SMSProviderId"]), eDeliveryResponse.NORESPONSE.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });

                            ExpiredSMS++;
                        }
                        else
                        {
                            int DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSLog[CS.SMSProviderId]), eDeliveryResponse.SUBMITTED.ToString()).Value;
                            if (Utility.Validation.zToInt(drSMSLog["DeliveryResponseId"]) != DeliveryResponseId)
                            {
                                DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog[CS.SMSLogId]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSLog[CS.SMSProviderId]), eDeliveryResponse.SUBMITTED.ToString()).Value });
                            }
                        }
                    }
                    else
                    {
                        // Any other reply is a final status. Its "#" characters are removed and
                        // the name is looked up among this provider's known responses.
                        List<SMSDeliveryResponse> lstSMSDeliveryResponse = DX.SelectList<SMSDeliveryResponse>(new SMSDeliveryResponse() { DeliveryResponseName = Response.Replace("#", ""), SMSProviderId = objSMSProvider.SMSProviderId });
                        if (lstSMSDeliveryResponse.Count > 0)
                        {

                            DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog["SMSLogId"]), DeliveryResponseId = lstSMSDeliveryResponse[0].SMSDeliveryResponseId, eSMSStatus = (Int32)eSMSStatus.Responded });
                            // Credit is given only when the status is refundable and the row was
                            // not already Responded when it was read. Rechecking an answered row
                            // through RefundPromoSMSSingle therefore does not refund it twice.
                            if (lstSMSDeliveryResponse[0].IsRefundable.Value && Convert.ToInt32(drSMSLog[CS.eSMSStatus]) != (Int32)eSMSStatus.Responded)
                            {
                                if (DX.SelectCount(new Client() { ClientId = Convert.ToInt32(drSMSLog["ClientId"]), eStatus = (Int32)eStatus.Active, eRouteType = (Int32)eRouteType.Promotional }) > 0)
                                {
                                    RefundBalance(Convert.ToInt32(drSMSLog["ClientId"]), Convert.ToInt32(drSMSLog["SMSDeduction"]));
                                }
                            }
                        }
                        else
                        {
                            // An unknown reply name is added by GetDeliveryResponseId as a new
                            // non-refundable response, and the row is closed with it.
                            DX.UpdateAsync(new SMSLog { SMSLogId = Convert.ToInt32(drSMSLog["SMSLogId"]), DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, Response.Replace("#", "")).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Credits SMSDeduction back to the client's first active subscription whose StartDate to
        /// EndDate range contains now. It calls the balance procedure with the negated amount, so a
        /// deduction of 3 is sent as -3.
        /// </summary>
        private static void RefundBalance(int ClientId, int SMSDeduction)
        {
            DataTable dtSMSSubscription = DX.Select(new SMSSubscription() { ClientId = ClientId, eStatus = (Int32)eStatus.Active }, new SMSSubscription() { SMSSubscriptionId = 0, StartDate = IndianDateTime.Now, EndDate = IndianDateTime.Now });
            DataRow[] drSubscription = dtSMSSubscription.Select("StartDate <= '" + IndianDateTime.Now.ToString() + "' AND EndDate >= '" + IndianDateTime.Now.ToString() + "'");
            DX.ExeQuery(new Query() { SMSSubscriptionId = Convert.ToInt32(drSubscription[0]["SMSSubscriptionId"]), SMSDeduction = -1 * SMSDeduction }, eSP.qry_Custom_Update_SMSSubscription_Balance);

        }
        /// <summary>
        /// Extracts the value after "MessageId:" from a gateway reply. For example, {"MessageId":
        /// "ab12", "x": 1} loses its spaces and quotes to become {MessageId:ab12,x:1}, and the text
        /// up to the next "}" or "," gives ab12. A reply without "MessageId" gives an empty ID; a
        /// reply where the split finds no value returns the whole reply.
        /// </summary>
        public static String GetGatewayMessageId(String result)
        {
            String MessageId = String.Empty;
            try
            {
                if (result.Contains("MessageId"))
                {
                    result = result.Replace(" ", "");
                    result = result.Replace("\"", "");

                    MessageId = result.Split(new[] { "MessageId:" }, StringSplitOptions.None)[1];
                    MessageId = MessageId.Split(new[] { "}", "," }, StringSplitOptions.None)[0];
                }
            }
            catch
            {
                MessageId = result;
            }
            // IDs longer than 50 characters are cut to their first 49.
            if (MessageId.Length > 50)
                MessageId = MessageId.Substring(0, 49);
            return MessageId;
        }

        #region Encoding
        /// <summary>
        /// Percent-encodes "&amp;", "#" and "+" so they survive in a query string, turning "A&amp;B
        /// #1" into "A%26B %231". IsUnicode does not change the result.
        /// </summary>
        public static void ReplaceSpecialChar_Gateway(ref string MessageData, bool IsUnicode
            )
        {
            MessageData = MessageData.Replace("&", "%26");
            MessageData = MessageData.Replace("#", "%23");
            MessageData = MessageData.Replace("+", "%2B");
        }
        /// <summary>
        /// Writes each UTF-16 code unit as four lowercase hex digits, so "A₹" becomes "004120b9".
        /// </summary>
        private static string UnicodeToHex(string UnicodeSMS)
        {

            String hexValue = "";
            String originalString = UnicodeSMS;

            for (int charater = 0; charater < originalString.Length; charater++)
            {
                char c = originalString[charater];
                int Value = c;
                hexValue += String.Format("{0:x4}", System.Convert.ToUInt32(Value.ToString()));
            }
            return hexValue;
        }
        #endregion

        /// <summary>
        /// Request builder for the provider checked second in SendSMS_AllProvider. It uses the same
        /// truncation, escaping and reply classification as the default gateway sender, with its
        /// own parameter names.
        /// </summary>
        private static eSMSResponse SendSMS_BulkSMSIndiaUnicodeSchedule(string SMSText, string MobileNo, string SMSSMSSenderName, eRouteType RouteType, bool IsUnicode, DateTime? ScheduleTime, SMSProvider objSMSProvider, eSMSDisplayType SMSDisplayType, ref string MessageId, ref string Response)
        {
            if (SMSText.Length > 1000) SMSText = SMSText.Substring(0, 999);

            Boolean IsNothingReceived = true;

            ReplaceSpecialChar_Gateway(ref SMSText, IsUnicode);

            string server = "sms.bulksmsind.in";
            string UserName = objSMSProvider.UserName;
            string APIKey = objSMSProvider.APIKey;
            try
            {
                string Address = "http://" + server + "/sendSMS?username=" + UserName + "&apikey=" + APIKey + "&numbers=" + MobileNo + "&sendername=" + SMSSMSSenderName + "&message=" + SMSText;
                // PROMO for the promotional route and TRANS for every other route.
                if (RouteType == eRouteType.Promotional)
                    Address += "&smstype=PROMO";
                else
                    Address += "&smstype=TRANS";

                // Same five-minute rule. The schedule is a 12-digit stamp of year, month, day,
                // 24-hour hour and minute.
                if (ScheduleTime.HasValue)
                    if (ScheduleTime.Value > IndianDateTime.Now.AddMinutes(5))
                        Address += "&scheduled=" + ScheduleTime.Value.ToString("yyyyMMddHHmm");

                Response = BU.APICall(Address, "GET", 600000);
                IsNothingReceived = false;

                MessageId = GetBulkSMSIndiaMessageId(Response);

                if (Response == "0")
                    return eSMSResponse.NotSent;
                else
                    return (eSMSResponse)(Utility.Validation.zIsNullOrEmpty(MessageId) ? (Int32)eSMSResponse.Fail : (Int32)eSMSResponse.Pending);
            }
            catch (Exception ex)
            {
                FileWriteW.Error("BulkSMSIndiaError", true, true, "", "BeforeAPICall : " + IsNothingReceived.ToString() + Environment.NewLine + ex.Message, ex.Source, ex.StackTrace);

                return eSMSResponse.Fail;
            }
        }
        /// <summary>
        /// Same parsing and length cap as GetGatewayMessageId, keyed on "msgid:" instead.
        /// </summary>
        public static String GetBulkSMSIndiaMessageId(String result)
        {
            String MessageId = String.Empty;
            try
            {
                if (result.Contains("msgid"))
                {
                    result = result.Replace(" ", "");
                    result = result.Replace("\"", "");

                    MessageId = result.Split(new[] { "msgid:" }, StringSplitOptions.None)[1];
                    MessageId = MessageId.Split(new[] { "}", "," }, StringSplitOptions.None)[0];
                }
            }
            catch
            {
                MessageId = result;
            }
            if (MessageId.Length > 50)
                MessageId = MessageId.Substring(0, 49);
            return MessageId;
        }
        /// <summary>
        /// Request builder for the provider checked first in SendSMS_AllProvider. Its reply is the
        /// message ID itself: a number other than 0 means Pending (accepted), and anything else
        /// NotSent, as judged by zIsNumber and zToInt.
        /// </summary>
        private static eSMSResponse SendSMS_MADzUnicodeSchedule(string SMSText, string MobileNo, string SMSSMSSenderName, eRouteType RouteType, bool IsUnicode, DateTime? ScheduleTime, SMSProvider objSMSProvider, eSMSDisplayType SMSDisplayType, ref string MessageId, ref string Response)
        {
            if (SMSText.Length > 1000) SMSText = SMSText.Substring(0, 999);

            Boolean IsNothingReceived = true;

            ReplaceSpecialChar_Gateway(ref SMSText, IsUnicode);

            string server = "mobileadz.in/smsapi.aspx";
            string UserName = objSMSProvider.UserName;
            string Password = objSMSProvider.Password;
            string APIKey = objSMSProvider.APIKey;
            try
            {
                string Address = "http://" + server + "?username=" + UserName + "&password=" + Password + "&to=" + MobileNo + "&sender=" + SMSSMSSenderName + "&message=" + SMSText;
                // route2 for the promotional route and route3 otherwise. unicode=1 is added only
                // for Unicode text.
                if (RouteType == eRouteType.Promotional)
                    Address += "&route=route2";
                else
                    Address += "&route=route3";

                Address += (IsUnicode ? "&unicode=1" : "");

                // Same five-minute rule, with a 24-hour "yyyy-MM-dd HH:mm:ss" stamp.
                if (ScheduleTime.HasValue)
                    if (ScheduleTime.Value > IndianDateTime.Now.AddMinutes(5))
                        Address += "&datetime=" + ScheduleTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace("/", "-");

                Response = BU.APICall(Address, "GET", 600000);
                IsNothingReceived = false;

                MessageId = Response;
                if (!Utility.Validation.zIsNumber(Response) || Utility.Validation.zToInt(Response) == 0)
                    return eSMSResponse.NotSent;
                else
                    return (eSMSResponse)(Utility.Validation.zIsNullOrEmpty(MessageId) ? (Int32)eSMSResponse.Fail : (Int32)eSMSResponse.Pending);
            }
            catch (Exception ex)
            {
                FileWriteW.Error("MADzError", true, true, "", "BeforeAPICall : " + IsNothingReceived.ToString() + Environment.NewLine + ex.Message, ex.Source, ex.StackTrace);

                return eSMSResponse.Fail;
            }
        }
        #endregion

        #region Auto_Event_Wish
        /// <summary>
        /// Guards for the two wish builders: a second call returns while one is running.
        /// </summary>
        public static bool IsSetAutoWishRunning = false;
        public static bool IsSetAutoWAWishRunning = false;
        /// <summary>
        /// Starts SetAutoWishWAThread on a new thread. The HttpContext is passed along because
        /// GetWAFiles needs it to map paths and build URLs.
        /// </summary>
        public static void SetAutoWAWish(HttpContext currentContext)
        {
            ThreadStart start = () => SetAutoWishWAThread(currentContext);
            Thread thread = new Thread(start);
            thread.Priority = ThreadPriority.Normal;
            thread.Start();
        }
        /// <summary>
        /// Queues today's pending event wishes as WA message rows for every active member of the
        /// client's auto-wish groups, attaching the template's document URL when a file exists. It
        /// then starts the auto SMS senders.
        /// </summary>
        public static void SetAutoWishWAThread(HttpContext currentContext)
        {
            // Calls before 08:00 or after 22:00, by IndianDateTime, do nothing.
            if (IndianDateTime.Now.TimeOfDay < new TimeSpan(08, 00, 00) || IndianDateTime.Now.TimeOfDay > new TimeSpan(22, 00, 00))
                return;
            if (IsSetAutoWAWishRunning)
                return;
            // Selects today's events of active SMS clients with auto-wish on and wish status still
            // Pending.
            DataTable dt = DX.Select(new Query() { eStatus = (int)eStatus.Active, IsSMSClient = true, SMSDate = IndianDateTime.Today, eAutoWish = (int)eAutoWish.Send, eWishStatus = (int)eWishStatus.Pending }, eSP.qry_SMSClientEventGroupMember);

            IsSetAutoWAWishRunning = true;
            if (dt.Rows.Count > 0)
            {
                IsSetAutoWAWishRunning = true;
                Int32 SystemAdminId = GetSystemAdminUserId();
                String SMSEventSummaryFormat = "Sent SMS: ##SentSMS##\nEvent: ##EventName##\nSMS: ##SMSText##";
                // Only events that have a template are processed.
                foreach (DataRow dr in dt.Select(CS.SMSTemplateId + " Is Not Null"))
                {
                    int ClientId = Utility.Validation.zToIntVal(dr[CS.ClientId]);

                    string ClientCode = ZU.GetClientCountryCode(ClientId);

                    string SMSText = dr[CS.SMSText].ToString();

                    List<SMSMemberGroup> lstSMSMemberGroup = DX.SelectList<SMSMemberGroup>(new SMSMemberGroup() { ClientId = ClientId, IsAutoEventWish = true });

                    if (lstSMSMemberGroup.Count == 0)
                        continue;

                    string MobileNoIn = string.Empty;
                    string ZOHO_OrgId = "";
                    // The client's first organization row supplies OrganizationId; with none, it
                    // stays empty.
                    List<ZohoOrganization> lstZohoOrganization = DX.SelectList<ZohoOrganization>(new ZohoOrganization { ClientId = ClientId });
                    if (lstZohoOrganization.Count > 0)
                    {
                        ZOHO_OrgId = lstZohoOrganization[0].OrganizationId;
                    }

                    int TotConMemberCount = 0;
                    int TotSenCount = 0;
                    int TotErrCount = 0;
                    int TotMsgPending = 0;

                    Int32 EventId = Utility.Validation.zToIntVal(dr[CS.SMSClientEventId]);

                    foreach (SMSMemberGroup objSMSMemberGroup in lstSMSMemberGroup)
                    {
                        List<SMSMember> lstContact = DX.SelectList<SMSMember>(new SMSMember() { ClientId = ClientId, SMSMemberGroupId = objSMSMemberGroup.SMSMemberGroupId, eStatus = (int)eStatus.Active });
                        // Attachment URLs are looked up per group, so the same template file is
                        // searched once for each group.
                        List<string> lstWAFiles = GetWAFiles(Utility.Validation.zToIntVal(dr[CS.SMSTemplateId]), currentContext);
                        List<ZohoWhatsAppMsg> lstInsZohoWhatsAppMsg = new List<ZohoWhatsAppMsg>();
                        foreach (SMSMember objContact in lstContact)
                        {
                            string ContactMobileNo = BU.GetMobileNumberWithCode(objContact.MobileNo, ClientCode);
                            // Members whose stored number is missing or not exactly ten characters
                            // are counted in TotConMemberCount and skipped. The rest get a message
                            // with the template text unchanged, because no placeholders are filled
                            // here.
                            if (string.IsNullOrEmpty(objContact.MobileNo) || objContact.MobileNo.Length != 10)
                                TotConMemberCount++;
                            else
                            {
                                ZohoWhatsAppMsg objZohoMsg = new ZohoWhatsAppMsg()
                                {
                                    ClientId = ClientId,
                                    OrganizationId = ZOHO_OrgId,
                                    MobileNo = ContactMobileNo,
                                    NotificationText = SMSText,
                                    eDownloadPDF = (Int32)eYesNo.No,
                                    InsertTime = IndianDateTime.Now,
                                    LastUpdateTime = IndianDateTime.Now,
                                    eWhatsAppStatus = ((Int32)eWhatsAppStatus.Pending),
                                    TryCount = 0
                                };
                                if (lstWAFiles.Count > 0)
                                {
                                    BOL.ZOHO.ZPara objZPara = new BOL.ZOHO.ZPara()
                                    {
                                        lstWAFilePath = lstWAFiles
                                    };
                                    // Attachments travel as JSON in ZPara, with null and default
                                    // values left out.
                                    objZohoMsg.ZPara = JsonConvert.SerializeObject(objZPara, Formatting.None, new JsonSerializerSettings()
                                    {
                                        NullValueHandling = NullValueHandling.Ignore,
                                        DefaultValueHandling = DefaultValueHandling.Ignore
                                    });
                                }
                                lstInsZohoWhatsAppMsg.Add(objZohoMsg);

                                // Rows are inserted in batches once the list grows past 100, so
                                // 101 at a time. The remainder is flushed after each group.
                                if (lstInsZohoWhatsAppMsg.Count > 100)
                                {
                                    DX.Insert(lstInsZohoWhatsAppMsg);
                                    lstInsZohoWhatsAppMsg = new List<ZohoWhatsAppMsg>();
                                }

                                TotSenCount++;
                            }
                        }
                        if (lstInsZohoWhatsAppMsg.Count > 0)
                            DX.Insert(lstInsZohoWhatsAppMsg);
                    }
                }
            }
            // The guard is cleared even when no event was found.
            IsSetAutoWAWishRunning = false;
            SendPendingAutoSMSThread();
        }

        /// <summary>
        /// Returns the public URL of the template's document if a file named
        /// WhatsAppTemplateDocument_&lt;id&gt;&lt;extension&gt; exists in the document folder,
        /// matched case-insensitively; otherwise an empty list. Errors are logged and also give an
        /// empty list, so the messages go out without an attachment.
        /// </summary>
        private static List<string> GetWAFiles(int TeamplateId, HttpContext context)
        {
            List<string> lst = new List<string>();
            try
            {
                String FolderPath = BU.GetFolderPath(true, ePhotoSize.Original, eFolder.WhatsAppTemplateDocument);

                // Creates the folder on first use so that GetFiles does not throw.
                if (!Directory.Exists(context.Server.MapPath(FolderPath)))
                    Directory.CreateDirectory(context.Server.MapPath(FolderPath));
                List<SMSTemplate> lstSMSTemplate = DX.SelectList<SMSTemplate>(new SMSTemplate() { SMSTemplateId = TeamplateId });
                // The template must exist; an empty result makes the [0] indexer throw, which the
                // catch below logs.
                string FileExtension = lstSMSTemplate[0].FileExtention;
                string FileName = eFolder.WhatsAppTemplateDocument.ToString() + "_" + TeamplateId.ToString() + FileExtension;
                string FilePath = FolderPath + "/" + FileName;

                string[] fileEntries = Directory.GetFiles(context.Server.MapPath(FolderPath));

                string http = (BU.CheckDevelopeMode() ? "http://" : "https://");

                foreach (string fileName in fileEntries)
                {
                    string Name = System.IO.Path.GetFileName(fileName);

                    if (Name.Equals(FileName, StringComparison.OrdinalIgnoreCase))
                    {
                        string Server = context.Request.Url.Authority;
                        // Request.Url.Authority holds only host and port, so the scheme (http in
                        // developer mode, https otherwise) and the application path are prepended.
                        if (!Server.ToLower().StartsWith("http") && !Server.ToLower().StartsWith("https"))
                            Server = http + Server + context.Request.ApplicationPath;

                        // Cleans the relative folder path by removing "~" and "..", so
                        // "~/Docs/file.pdf" becomes "/Docs/file.pdf". A "//" already in the path
                        // is turned into "##" first, so the last Replace only collapses a "//"
                        // created by those removals.
                        string UrlPath = Server + FilePath.Replace("//", "##").Replace("..", "").Replace("~", "").Replace("//", "/");

                        lst.Add(UrlPath);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                FileWriteW.Error("GetWAFiles", true, true, "", ex.Message, ex.Source, ex.StackTrace);
            }
            return lst;
        }
        /// <summary>
        /// Starts SetAutoWishThread on a new thread.
        /// </summary>
        public static void SetAutoWish()
        {
            new Thread(SetAutoWishThread).Start();
        }
        /// <summary>
        /// Builds today's wish SMS rows in SMSAutoLog. First come personalised event wishes, each
        /// event followed by a summary SMS to its own number; then birthday wishes per client,
        /// followed by a birthday list sent to the client's contacts. It runs between 08:00 and
        /// 22:00 and ends by starting the auto senders.
        /// </summary>
        public static void SetAutoWishThread()
        {
            if (IndianDateTime.Now.TimeOfDay < new TimeSpan(08, 00, 00) || IndianDateTime.Now.TimeOfDay > new TimeSpan(22, 00, 00))
                return;
            if (IsSetAutoWishRunning)
                return;

            DataTable dt = DX.Select(new Query() { eStatus = (int)eStatus.Active, IsSMSClient = true, SMSDate = IndianDateTime.Today, eAutoWish = (int)eAutoWish.Send, eWishStatus = (int)eWishStatus.Pending }, eSP.qry_SMSClientEventGroupMember);

            if (dt.Rows.Count > 0)
            {
                // The running flag is set only when there are event rows; the birthday section
                // below runs either way.
                IsSetAutoWishRunning = true;
                Int32 SystemAdminId = GetSystemAdminUserId();
                String SMSEventSummaryFormat = "Sent SMS: ##SentSMS##\nEvent: ##EventName##\nSMS: ##SMSText##";
                foreach (DataRow dr in dt.Select(CS.SMSTemplateId + " Is Not Null"))
                {
                    int ClientId = Utility.Validation.zToIntVal(dr[CS.ClientId]);
                    List<SMSMemberGroup> lstSMSMemberGroup = DX.SelectList<SMSMemberGroup>(new SMSMemberGroup() { ClientId = ClientId, IsAutoEventWish = true });

                    if (lstSMSMemberGroup.Count == 0)
                        continue;
                    Int32 RemSMS = 0;
                    DateTime SMSStartDate = IndianDateTime.Today;
                    DateTime SMSEndDate = IndianDateTime.Today;

                    Int32 TotalBalance = 0;
                    Int32? CurrentSMSSubscriptionId = null;
                    Int32 User = ClientId;
                    // Admin clients spend the system admin's balance, as in SendSMSSchedule.
                    if (BU.IsAdmin(User))
                        User = SystemAdminId;
                    GetRemainingAndBalSMS(User, ref TotalBalance, ref RemSMS, ref SMSStartDate, ref SMSEndDate, ref CurrentSMSSubscriptionId);
                    // Clients with 10 units or fewer left get no event wishes; SendAutoSMS applies
                    // the same limit to each message.
                    if (RemSMS <= 10)
                        continue;

                    String ClientDefaultlSenderId = GetClientDefaultlSenderId(ClientId);

                    int? SMSTemplateId = Utility.Validation.zToInt(dr[CS.SMSTemplateId]);
                    // Rows whose template ID is missing or 0 are skipped.
                    if (!SMSTemplateId.HasValue || SMSTemplateId == 0)
                        continue;

                    int? UnicodeType = Utility.Validation.zToInt(dr[CS.eUnicode]);
                    // The event's eUnicode column decides whether its wishes are billed and sent
                    // as Unicode.
                    Boolean IsUnicodeWish = UnicodeType == (Int32)eUnicode.IsUnicode;

                    int TotConMemberCount = 0;
                    int TotSenCount = 0;
                    int TotErrCount = 0;
                    int TotMsgPending = 0;

                    String MessageData = string.Empty;
                    Int32 EventId = Utility.Validation.zToIntVal(dr[CS.SMSClientEventId]);

                    foreach (SMSMemberGroup objSMSMemberGroup in lstSMSMemberGroup)
                    {
                        List<SMSMember> lstContact = DX.SelectList<SMSMember>(new SMSMember() { ClientId = ClientId, SMSMemberGroupId = objSMSMemberGroup.SMSMemberGroupId, eStatus = (int)eStatus.Active });
                        foreach (SMSMember objContact in lstContact)
                        {
                            // ##ClientName##, ##MemberName## and ##DOB## are filled per member.
                            // ##DOB## uses the default ToString of the member's DOB.
                            MessageData = dr[CS.SMSText].ToString();
                            String MessageData2 = MessageData;
                            MessageData2 = MessageData2.Replace("##ClientName##", dr[CS.ClientName].ToString());
                            MessageData2 = MessageData2.Replace("##MemberName##", objContact.MemberName);
                            MessageData2 = MessageData2.Replace("##DOB##", objContact.DOB.ToString());

                            if (string.IsNullOrEmpty(objContact.MobileNo) || objContact.MobileNo.Length != 10)
                                TotConMemberCount++;
                            else
                            {
                                // A member who already has an auto log with the same number,
                                // event, final text and sender is skipped, so repeated calls on
                                // the same day do not queue the wish again.
                                if (DX.SelectCount(new SMSAutoLog() { MobileNo = objContact.MobileNo, EventId = EventId, SMSText = MessageData2, SenderName = ClientDefaultlSenderId }) == 0)
                                {
                                    if (SendAutoSMS(ClientId, Utility.Validation.zToIntVal(dr[CS.SMSProviderId]), Utility.Validation.zToIntVal(dr[CS.eRouteType]), objContact.MobileNo, MessageData2, Utility.Validation.zToIntVal(dr[CS.SMSTemplateId]), IsUnicodeWish, ClientDefaultlSenderId, EventId, eSMSSource.EventWish))
                                        TotSenCount++;
                                    else
                                        TotErrCount++;

                                    TotMsgPending++;
                                }
                            }
                        }
                    }
                    // A summary goes to the event row's MobileNo only when at least one wish was
                    // queued. It holds the count, the event name and the template text before
                    // placeholder filling.
                    if (TotSenCount > 0)
                    {
                        String SMSEventSummary = SMSEventSummaryFormat.Replace("##SentSMS##", TotSenCount.ToString());
                        SMSEventSummary = SMSEventSummary.Replace("##EventName##", dr[CS.SMSEventName].ToString());
                        SMSEventSummary = SMSEventSummary.Replace("##SMSText##", MessageData);
                        SendAutoSMS(ClientId, Utility.Validation.zToIntVal(dr[CS.SMSProviderId]), Utility.Validation.zToIntVal(dr[CS.eRouteType]), dr[CS.MobileNo].ToString(), SMSEventSummary, Utility.Validation.zToIntVal(dr[CS.SMSTemplateId]), false, ClientDefaultlSenderId, EventId, eSMSSource.EventWishSummary);

                        // Setting Summarize moves the event off the Pending status the query above
                        // asks for. Events with nothing queued stay Pending and are tried again on
                        // the next call.
                        DX.Update(new SMSClientEvent { SMSClientEventId = Utility.Validation.zToIntVal(dr[CS.SMSClientEventId]), eWishStatus = (Int32)eWishStatus.Summarize });
                    }
                }
            }

            // Rows from the birthday procedure; ToTable(true, ClientId) reduces them to distinct
            // client IDs so each client is handled once.
            DataTable dtAllClientToday = DX.Select(new Query(), eSP.qry_SMSMember_Birthday);
            foreach (DataRow dr2 in new DataView(dtAllClientToday).ToTable(true, CS.ClientId).Rows)
            {
                string SMSBirthdayListLog = "";
                int TodaySentSMS = 0;
                int TodayClientId = Utility.Validation.zToIntVal(dr2[CS.ClientId]);
                string TodayClientDefaultlSenderId = GetClientDefaultlSenderId(TodayClientId);
                // Read directly from the database rather than from the client cache; a missing
                // client row makes the [0] indexer throw.
                Client objClientWishWithWA = DX.SelectList<Client>(new Client() { ClientId = TodayClientId })[0];

                DataRow[] drsTodayClient = dtAllClientToday.Select(CS.ClientId + "=" + TodayClientId);

                foreach (DataRow row in drsTodayClient)
                {
                    // The client's BirthdayWish template, with every occurrence of the
                    // CS.MemberName text replaced by the member's name. Birthday rows carry
                    // template ID 0 and event ID 0.
                    string SMS = objClientWishWithWA.BirthdayWish;
                    SMS = SMS.Replace(CS.MemberName, row[CS.MemberName].ToString());
                    if (SendAutoSMS(TodayClientId, objClientWishWithWA.SMSProviderId.Value, objClientWishWithWA.eRouteType.Value, row[CS.MobileNo].ToString(), SMS, 0, objClientWishWithWA.eUnicodeBirthdayWish == (int)eUnicode.IsUnicode, TodayClientDefaultlSenderId, 0, eSMSSource.BirthdayWish))
                    {
                        // LastBirthdayWish is stamped only for members whose SMS was queued.
                        DX.Update(new SMSMember()
                        {
                            SMSMemberId = Utility.Validation.zToIntVal(row[CS.SMSMemberId]),
                            LastBirthdayWish = IndianDateTime.Now
                        });

                        SMSBirthdayListLog += row[CS.MemberName].ToString() + " :" + row[CS.MobileNo].ToString() + "\n";

                        TodaySentSMS++;
                    }
                }

                if (TodaySentSMS > 0)
                {
                    // The list goes through the ordinary SendSMS path, so it is recorded in SMSLog
                    // and charged to the client like any other message.
                    SMSBirthdayListLog = "Today's Birthday (" + TodaySentSMS + "):\n" + SMSBirthdayListLog;
                    DataTable dtContacts = DX.Select(new Query() { ParentId = TodayClientId, eParentType = (Int32)eParentType.Client }, eSP.qry_Contacts);
                    SMSUtilities.SendSMS(dtContacts, CS.ContactText, SMSBirthdayListLog, TodayClientId);
                }
            }
            IsSetAutoWishRunning = false;
            SendPendingAutoSMSThread();
            DateTime LastEndTime = DateTime.Now;
        }
        /// <summary>
        /// Queues one auto SMS in SMSAutoLog and starts the auto senders. It returns false for a
        /// number that is empty or not ten characters, for a balance of 10 units or fewer, or on an
        /// exception, and true otherwise.
        /// </summary>
        public static bool SendAutoSMS(Int32 ClientId, Int32 SMSProviderId, Int32 eRouteType, String MobileNo, String SMSText, Int32 SMSTemplateId, Boolean IsUnicode, String SMSSMSSenderName, Int32 EventId, eSMSSource SMSSource)
        {
            try
            {
                if (string.IsNullOrEmpty(MobileNo) || MobileNo.Length != 10)
                    return false;

                Int32? CurrentSMSSubscriptionId = null;
                Int32 TotalBalance = 0;
                Int32 RemSMS = 0;
                DateTime StartDate = IndianDateTime.Today;
                DateTime EndDate = IndianDateTime.Today;
                Int32 User = ClientId;

                if (BU.IsAdmin(User))
                    User = GetSystemAdminUserId();

                GetRemainingAndBalSMS(User, ref TotalBalance, ref RemSMS, ref StartDate, ref EndDate, ref CurrentSMSSubscriptionId);

                // The 10-unit reserve means a client with exactly 10 units left gets nothing,
                // because 10 <= 10.
                if (RemSMS <= 10)
                    return false;

                int SMSDeduction = GetSMSDeducation(SMSText.Length, IsUnicode);

                if (String.IsNullOrEmpty(SMSSMSSenderName))
                    SMSSMSSenderName = GetClientDefaultlSenderId(ClientId);

                SMSAutoLog objSMSAutoLog = new SMSAutoLog()
                {
                    eSMSStatus = (Int32)eSMSStatus.Pending,
                    eSMSResponse = (Int32)eSMSResponse.Pending,
                    ClientId = ClientId,
                    MobileNo = MobileNo,
                    SMSText = SMSText,
                    SMSSendTime = IndianDateTime.Now,
                    InsertDate = IndianDateTime.Now,
                    eSMSSource = (Int32)SMSSource,
                    SMSDeduction = SMSDeduction,
                    SenderName = SMSSMSSenderName,
                    eRouteType = eRouteType,
                    DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, eDeliveryResponse.SUBMITTED.ToString()).Value,
                    IsUnicode = IsUnicode,
                    SMSProviderId = SMSProviderId,
                    EventId = EventId,
                    MessageId = String.Empty,
                    Response = String.Empty,
                    SMSTemplateId = SMSTemplateId,
                    eSMSDisplayType = (int)eSMSDisplayType.Normal
                };

                // With a static status set, the row is stored already Responded at no charge, as
                // in SendSMSSchedule.
                String StaticSMSStatus = BU.GetNameValue(eNameValue.StaticSMSStatus, 0, "");
                if (!String.IsNullOrEmpty(StaticSMSStatus))
                {
                    objSMSAutoLog.Response = "StaticStaus : " + StaticSMSStatus;
                    objSMSAutoLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                    objSMSAutoLog.eSMSResponse = (Int32)eSMSResponse.Refundable;
                    objSMSAutoLog.SMSDeduction = 0;
                    objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, StaticSMSStatus).Value;
                }
                else
                {
                    // A number that fails zIsMobile is stored already Responded with
                    // INVALIDMOBILEZ, so no sender picks it up. The balance is charged in both
                    // branches.
                    if (Utility.Validation.zIsMobile(MobileNo))
                        objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, eDeliveryResponse.PENDINGZ.ToString()).Value;
                    else
                    {
                        objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, eDeliveryResponse.INVALIDMOBILEZ.ToString()).Value;
                        objSMSAutoLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                    }
                    DX.ExeQuery(new Query() { SMSSubscriptionId = CurrentSMSSubscriptionId, SMSDeduction = SMSDeduction }, eSP.qry_Custom_Update_SMSSubscription_Balance);
                }

                Int32 SMSAutoLogId = 0;
                try
                {
                    SMSAutoLogId = DX.Insert(objSMSAutoLog);
                }
                catch (Exception ex)
                {
                    FileWriteW.Error("SendSMSEvent", true, true, "", ex.Message, ex.Source, ex.StackTrace);
                }

                if (!IsSendingPendingAutoSMSEven || !IsSendingPendingAutoSMSOdd)
                    SendPendingAutoSMSThread();
                return true;
            }
            catch (Exception ex)
            {
                FileWriteW.Error("SendSMSEvent", true, true, "", ex.Message, ex.Source, ex.StackTrace);

                return false;
            }
        }
        #endregion

        #region SendSMSAutoLogSMS
        /// <summary>
        /// Starts each auto sender that is not already running, but only while at least one
        /// SMSAutoLog row is Pending.
        /// </summary>
        public static void SendPendingAutoSMSThread()
        {
            if (DX.SelectCount(new SMSAutoLog { eSMSStatus = (Int32)eSMSStatus.Pending }) == 0)
                return;
            if (!IsSendingPendingAutoSMSEven)
                new Thread(SendPendingAutoSMSEven).Start();
            if (!IsSendingPendingAutoSMSOdd)
                new Thread(SendPendingAutoSMSOdd).Start();
        }
        /// <summary>
        /// Sends Pending auto rows with even IDs, in query order, over up to three rounds. A round
        /// that finds nothing Pending ends the loop early. Afterwards a report check runs if any
        /// round found rows.
        /// </summary>
        private static void SendPendingAutoSMSEven()
        {
            IsSendingPendingAutoSMSEven = true;

            bool blCheckDLR = false;
            try
            {
                int count = 0;
                // The flag is set just above and cleared only after the loop, so the round count
                // and the empty check are what end it.
                while (IsSendingPendingAutoSMSEven && count < 3)
                {
                    List<SMSAutoLog> lstSMSLog = DX.SelectList<SMSAutoLog>(new SMSAutoLog() { eSMSStatus = (Int32)eSMSStatus.Pending });
                    if (lstSMSLog.Count == 0)
                    {
                        break;
                    }
                    blCheckDLR = true;

                    foreach (SMSAutoLog item in lstSMSLog)
                    {
                        if (item.SMSAutoLogId % 2 == 0 && TryAddLogId(lstSMSAutoLogId, item.SMSAutoLogId.Value))
                        {
                            SendPendingAutoSMSSingle(item);
                            RemoveLogId(lstSMSAutoLogId, item.SMSAutoLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingAutoSMSEven = false;
            if (blCheckDLR)
                CheckDLRAutoSMS(null);
        }
        /// <summary>
        /// Odd-ID counterpart with the same rounds, except that the rows are sorted by SMSAutoLogId
        /// descending so the newest odd rows go first.
        /// </summary>
        private static void SendPendingAutoSMSOdd()
        {
            IsSendingPendingAutoSMSOdd = true;

            bool blCheckDLR = false;
            try
            {
                int count = 0;
                while (IsSendingPendingAutoSMSOdd && count < 3)
                {
                    DataTable dtSMSLog = DX.Select(new SMSAutoLog() { eSMSStatus = (Int32)eSMSStatus.Pending });
                    if (dtSMSLog.Rows.Count == 0)
                    {
                        break;
                    }
                    blCheckDLR = true;
                    DataRow[] drSMSLog = dtSMSLog.Select("", "SMSAutoLogId DESC");
                    List<SMSAutoLog> lstSMSLog = DX.SelectList<SMSAutoLog>(new SMSAutoLog(), drSMSLog);

                    foreach (SMSAutoLog item in lstSMSLog)
                    {
                        if (item.SMSAutoLogId % 2 != 0 && TryAddLogId(lstSMSAutoLogId, item.SMSAutoLogId.Value))
                        {
                            SendPendingAutoSMSSingle(item);
                            RemoveLogId(lstSMSAutoLogId, item.SMSAutoLogId.Value);
                        }
                    }
                    count++;
                }
            }
            catch (Exception ex)
            {
                String Infomesg = ex.Message;
            }
            IsSendingPendingAutoSMSOdd = false;
            if (blCheckDLR)
                CheckDLRAutoSMS(null);
        }
        /// <summary>
        /// Sends one auto row. If a wish for the same client, event, number and source was already
        /// answered today, this row is closed as REPEAT_SMS. Otherwise it follows the outcomes of
        /// SendPendingSMSSingle, except that an empty or "0" reply expires the row as Refundable
        /// once it was inserted on an earlier day.
        /// </summary>
        private static void SendPendingAutoSMSSingle(SMSAutoLog objSMSAutoLog)
        {
            try
            {
                // Nothing happens if the row is no longer Pending in the database.
                if (DX.SelectCount(new SMSAutoLog() { SMSAutoLogId = objSMSAutoLog.SMSAutoLogId, eSMSStatus = (Int32)eSMSStatus.Pending }) == 0)
                    return;
                DataTable dt = DX.Select(new SMSAutoLog() { ClientId = objSMSAutoLog.ClientId, EventId = objSMSAutoLog.EventId, MobileNo = objSMSAutoLog.MobileNo, eSMSSource = objSMSAutoLog.eSMSSource });

                // Counts only non-Pending rows whose SMSSendTime falls strictly between today's
                // midnight and the next. This row is itself Pending, so it never matches itself.
                DataRow[] drs = dt.Select($"eSMSStatus <> {((int)eSMSStatus.Pending).ToString()} AND SMSSendTime > '" + IndianDateTime.Today + "'  AND SMSSendTime < '" + IndianDateTime.Today.AddDays(1) + "'", "");
                String MessageId = String.Empty;
                if (drs.Length > 0)
                {
                    objSMSAutoLog.SMSSendTime = IndianDateTime.Now;
                    objSMSAutoLog.MessageId = MessageId;
                    objSMSAutoLog.Response = "Repeate SMS For Same Event";
                    objSMSAutoLog.eSMSStatus = (int)eSMSStatus.Responded;
                    objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(objSMSAutoLog.SMSProviderId.Value, eDeliveryResponse.REPEAT_SMS.ToString()).Value;

                    DX.UpdateAsync(objSMSAutoLog);
                }
                else
                {
                    String StaticSMSStatus = BU.GetNameValue(eNameValue.StaticSMSStatus, 0, "");
                    if (!String.IsNullOrEmpty(StaticSMSStatus))
                    {
                        objSMSAutoLog.SMSSendTime = IndianDateTime.Now;
                        objSMSAutoLog.MessageId = MessageId;
                        objSMSAutoLog.Response = "StaticStaus : " + StaticSMSStatus;
                        objSMSAutoLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                        objSMSAutoLog.eSMSResponse = (Int32)eSMSResponse.Refundable;
                        objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(objSMSAutoLog.SMSProviderId.Value, StaticSMSStatus).Value;
                        DX.UpdateAsync(objSMSAutoLog);
                        return;
                    }

                    SMSProvider objSMSProvider = GetSMSProvider(GetClient(objSMSAutoLog.ClientId.Value).SMSProviderId.Value);
                    if (string.IsNullOrEmpty(objSMSAutoLog.SMSText))
                    {
                        objSMSAutoLog.SMSProviderId = objSMSProvider.SMSProviderId;
                        objSMSAutoLog.SMSSendTime = IndianDateTime.Now;
                        objSMSAutoLog.MessageId = MessageId;
                        objSMSAutoLog.Response = "Empty Text";
                        objSMSAutoLog.eSMSStatus = (Int32)eSMSStatus.Responded;
                        objSMSAutoLog.eSMSResponse = (Int32)eSMSResponse.NotSent;
                        objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.PARA_MISS.ToString()).Value;

                        DX.UpdateAsync(objSMSAutoLog);
                    }
                    else
                    {
                        if (objSMSAutoLog.SenderName.Length != 6)
                            objSMSAutoLog.SenderName = GetClientDefaultlSenderId(objSMSAutoLog.ClientId.Value);

                        String Response = String.Empty;
                        // The auto row is converted to an SMSLog shape because the provider
                        // senders take an SMSLog.
                        objSMSAutoLog.eSMSResponse = (Int32)SendSMS_AllProvider(DX.ConvertSMSAutoLogToSMSLog(objSMSAutoLog), objSMSProvider, ref MessageId, ref Response);
                        if (objSMSAutoLog.eSMSResponse == (Int32)eSMSResponse.Pending)
                        {
                            objSMSAutoLog.SMSProviderId = objSMSProvider.SMSProviderId;
                            objSMSAutoLog.SMSSendTime = IndianDateTime.Now;
                            objSMSAutoLog.MessageId = MessageId;
                            objSMSAutoLog.Response = Response;
                            objSMSAutoLog.eSMSStatus = (int)eSMSStatus.Sent;
                            objSMSAutoLog.DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.SUBMITTED.ToString()).Value;

                            DX.Update(objSMSAutoLog);
                        }
                        else
                        {
                            if (Response.ToLower().Replace(" ", "").Contains("spamkeyword") ||
                                Response.ToLower().Replace(" ", "").Contains("messagesuccessfullysubmitted") ||
                                Response.ToLower().Replace(" ", "").Contains("invalidnumber"))
                            {
                                int DeliveryResponseId = 0;
                                if (Response.ToLower().Replace(" ", "").Contains("invalidnumber") ||
                                    Response.ToLower().Replace(" ", "").Contains("messagesuccessfullysubmitted"))
                                    DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OBlackListed.ToString()).Value;
                                else
                                    DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OSpamKeyword.ToString()).Value;

                                DX.UpdateAsync(new SMSAutoLog
                                {
                                    SMSAutoLogId = objSMSAutoLog.SMSAutoLogId,
                                    SMSProviderId = objSMSProvider.SMSProviderId,
                                    SMSSendTime = IndianDateTime.Now,

                                    eSMSStatus = (Int32)eSMSStatus.Responded,
                                    eSMSResponse = (Int32)eSMSResponse.Refundable,
                                    DeliveryResponseId = DeliveryResponseId,

                                    Response = Response
                                });
                            }
                            else
                                if ((Utility.Validation.zIsNullOrEmpty(Response) || Response == "0") && objSMSAutoLog.InsertDate.Value.Date != IndianDateTime.Today)
                            {
                                int DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, eDeliveryResponse.OSpamKeyword.ToString()).Value;
                                DX.UpdateAsync(new SMSAutoLog
                                {
                                    SMSAutoLogId = objSMSAutoLog.SMSAutoLogId,
                                    SMSProviderId = objSMSProvider.SMSProviderId,
                                    SMSSendTime = IndianDateTime.Now,

                                    eSMSStatus = (Int32)eSMSStatus.Responded,
                                    eSMSResponse = (Int32)eSMSResponse.Refundable,
                                    DeliveryResponseId = DeliveryResponseId,

                                    Response = Response
                                });
                            }
                            else
                                DX.UpdateAsync(new SMSAutoLog
                                {
                                    SMSAutoLogId = objSMSAutoLog.SMSAutoLogId,
                                    Response = Response
                                });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DX.UpdateAsync(new SMSAutoLog
                {
                    SMSAutoLogId = objSMSAutoLog.SMSAutoLogId,
                    Response = ex.Message
                });
                FileWriteW.Error("SendSMSAutoLogSMS", true, true, "", ex.Message, ex.Source, ex.StackTrace);
            }
        }
        /// <summary>
        /// Auto-log counterpart of GetRemainingSMS, using the auto-log count procedure.
        /// </summary>
        public static int GetRemainingAutoSMS()
        {
            RefundRemainAutoSMS = Utility.Validation.zToInt(DX.Select(new Query() { DeliveryResponseName = eDeliveryResponse.SUBMITTED.ToString(), eSMSStatus = (Int32)eSMSStatus.Sent }, eSP.qry_SMSAutoLogSubmittedCount).Rows[0][0]).Value;
            return RefundRemainAutoSMS;
        }

        /// <summary>
        /// Starts CheckDLRAutoSMS(Object) on a new thread. The delegate binds to the Object
        /// overload, the only one that matches ParameterizedThreadStart.
        /// </summary>
        public static void CheckDLRAutoSMS(Int32? ClientId)
        {
            try
            {
                AutoRefundPass = 1;
                ParameterizedThreadStart start = new ParameterizedThreadStart(CheckDLRAutoSMS);
                Thread oThread = new Thread(start);
                oThread.Start(new ClientIds { ClientId = ClientId });
            }
            catch { }
        }
        /// <summary>
        /// Delivery-report pass for SMSAutoLog with the same two-pass structure as
        /// RefundPromoSMS(Object), newest send time first. It stops as soon as either auto sender
        /// is running, with no backlog threshold.
        /// </summary>
        public static void CheckDLRAutoSMS(Object objClientId)
        {
            if (IsAutoSMSRefundingRunning || (IsSendingPendingAutoSMSEven || IsSendingPendingAutoSMSOdd))
                return;

            IsAutoSMSRefundingRunning = true;
            // Expects a ClientIds, not an AutoClientIds; its SMSLogId is read as an SMSAutoLogId.
            Int32? ClientId = ((ClientIds)objClientId).ClientId;
            Int32? SMSLogId = ((ClientIds)objClientId).SMSLogId;
            try
            {
                AutoRefundPass = 1;

                while (AutoRefundPass <= 2)
                {
                    Int32 SMSProviderId = 0;
                    if (ClientId.HasValue)
                        SMSProviderId = GetClient(ClientId.Value).SMSProviderId.Value;
                    else
                        if (SMSLogId.HasValue)
                        SMSProviderId = Utility.Validation.zToInt(DX.Select(new SMSAutoLog { SMSAutoLogId = SMSLogId }, new SMSAutoLog { SMSProviderId = 0 }).Rows[0][CS.SMSProviderId]).Value;

                    DataTable dtSMSLog = new DataTable();
                    if (SMSProviderId == 0)
                    {
                        dtSMSLog = DX.Select(new Query() { DeliveryResponseName = eDeliveryResponse.SUBMITTED.ToString(), eSMSStatus = (Int32)eSMSStatus.Sent }, eSP.qry_SMSAutoLogSubmitted);
                    }
                    else
                    {
                        dtSMSLog = DX.Select(new SMSAutoLog { ClientId = ClientId, DeliveryResponseId = GetDeliveryResponseId(SMSProviderId, eDeliveryResponse.SUBMITTED.ToString()).Value, SMSAutoLogId = SMSLogId, eSMSStatus = (Int32)eSMSStatus.Sent });
                    }

                    if (dtSMSLog.Rows.Count > 0)
                    {
                        try
                        {
                            dtSMSLog = dtSMSLog.Select("", "SMSSendTime DESC").CopyToDataTable();
                        }
                        catch { }
                        for (int i = 0; i < dtSMSLog.Rows.Count; i++)
                        {
                            try
                            {
                                // A sender starting mid-pass stops this batch at once.
                                if (IsSendingPendingAutoSMSEven || IsSendingPendingAutoSMSOdd)
                                {
                                    break;
                                }
                                SMSProvider objSMSProvider = GetSMSProvider(Convert.ToInt32(dtSMSLog.Rows[i]["SMSProviderId"]));

                                CheckAutoeSMSStatus(dtSMSLog.Rows[i], objSMSProvider);
                            }
                            catch { }
                        }
                        // The same condition also ends the outer pass loop.
                        if (IsSendingPendingAutoSMSEven || IsSendingPendingAutoSMSOdd)
                        {
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }

                    AutoRefundPass = AutoRefundPass + 1;
                }
                AutoRefundPass = 1;
            }
            catch(Exception ex)
            {
                String ex1 = ex.ToString();
            }
            IsAutoSMSRefundingRunning = false;

        }
        /// <summary>
        /// Synchronous recheck of auto rows. The argument must be an AutoClientIds: any other type
        /// makes the cast throw, and the empty catch absorbs it. IsRecheckResponse works as in
        /// RefundPromoSMSSingle.
        /// </summary>
        public static void CheckDLRAutoSMSSingle(Object objClientId, bool IsRecheckResponse)
        {
            Int32? ClientId = ((AutoClientIds)objClientId).ClientId;
            Int32? SMSLogId = ((AutoClientIds)objClientId).SMSAutoLogId;
            Int32? SMSProviderId = ((AutoClientIds)objClientId).SMSProviderId;

            try
            {
                SMSAutoLog objSMSLog = new SMSAutoLog() { ClientId = ClientId, DeliveryResponseId = (!IsRecheckResponse ? GetDeliveryResponseId(SMSProviderId.Value, eDeliveryResponse.SUBMITTED.ToString()).Value : (Int32?)null), SMSAutoLogId = SMSLogId, eSMSStatus = (!IsRecheckResponse ? (Int32)eSMSStatus.Sent : (Int32?)null) };
                DataTable dtSMSLog = DX.Select(objSMSLog);

                for (int i = 0; i < dtSMSLog.Rows.Count; i++)
                {
                    SMSProvider objSMSProvider = GetSMSProvider(Convert.ToInt32(dtSMSLog.Rows[i]["SMSProviderId"]));
                    CheckAutoeSMSStatus(dtSMSLog.Rows[i], objSMSProvider);
                }
            }
            catch { }
        }
        /// <summary>
        /// Auto-log counterpart of CheckDLRStatus with the same reply handling. Its expiry rule
        /// ignores ScheduleTime, ExpiredSMS is not counted, and refunds for active promotional
        /// clients are applied inline rather than through RefundBalance.
        /// </summary>
        private static void CheckAutoeSMSStatus(DataRow drSMSAutoLog, SMSProvider objSMSProvider)
        {
            string MessageId = drSMSAutoLog["MessageId"].ToString().Split(',')[0];
            if (string.IsNullOrEmpty(MessageId))
            {
                DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSAutoLog["SMSProviderId"]), eDeliveryResponse.UNDELIV.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
            }
            else
            {
                string Response = "";
                if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.MADzSMS)
                    Response = BU.APICall("http://mobileadz.in/dlr.aspx?msgid=" + MessageId, "GET", 600000);
                else
                if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.BulkSMSIndia)
                    Response = BU.APICall("http://sms.bulksmsind.in/getDLR?username=" + objSMSProvider.UserName + "&apikey=" + objSMSProvider.APIKey + "&msgid=" + MessageId, "GET", 600000);
                else
                    Response = BU.APICall("http://login.smsgatewayhub.com/smsapi/checkdelivery.aspx?user=" + objSMSProvider.UserName + "&password=" + objSMSProvider.Password + "&messageid=" + MessageId, "GET", 600000);

                if (Response == "0" || Response.StartsWith("<!DOCTYPE") || Response.Replace(" ", "").Contains("Failed#InvalidLogin"))
                {
                    // Expires the row as NORESPONSE once InsertDate plus one day is before the
                    // start of today.
                    if (Convert.ToDateTime(drSMSAutoLog["InsertDate"]).AddDays(1) < IndianDateTime.Today)
                    {
                        DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSAutoLog["SMSProviderId"]), eDeliveryResponse.NORESPONSE.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
                    }
                }
                else
                {
                    if (objSMSProvider.ProviderCompany == (Int32)eSMSProvider.BulkSMSIndia)
                        Response = Response.Replace("[", "").Replace("{", "").Replace("\"", "").Replace(":", "").Replace("}", "").Replace("]", "").Replace("dlr_status", "");
                    if (Response == "SUBMITED") Response = eDeliveryResponse.SUBMITTED.ToString();
                    if (Response.ToUpper().Contains("PENDING") || Response.ToUpper().Contains("SUBMITTED") || Response.Trim() == "#")
                    {
                        if (Convert.ToDateTime(drSMSAutoLog["InsertDate"]).AddDays(1) < IndianDateTime.Today)
                        {
                            DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSAutoLog["SMSProviderId"]), eDeliveryResponse.NORESPONSE.ToString()).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
                        }
                        else
                        {
                            int DeliveryResponseId = GetDeliveryResponseId(Convert.ToInt32(drSMSAutoLog["SMSProviderId"]), eDeliveryResponse.SUBMITTED.ToString()).Value;
                            if (Utility.Validation.zToInt(drSMSAutoLog["DeliveryResponseId"]) != DeliveryResponseId)
                            {
                                DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = DeliveryResponseId });
                            }
                        }
                    }
                    else
                    {
                        List<SMSDeliveryResponse> lstSMSDeliveryResponse = DX.SelectList<SMSDeliveryResponse>(new SMSDeliveryResponse() { DeliveryResponseName = Response.Replace("#", ""), SMSProviderId = objSMSProvider.SMSProviderId });
                        if (lstSMSDeliveryResponse.Count > 0)
                        {
                            DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = lstSMSDeliveryResponse[0].SMSDeliveryResponseId, eSMSStatus = (Int32)eSMSStatus.Responded });
                            if (lstSMSDeliveryResponse[0].IsRefundable.Value)
                            {
                                if (DX.SelectCount(new Client() { ClientId = Convert.ToInt32(drSMSAutoLog["ClientId"]), eStatus = (Int32)eStatus.Active, eRouteType = (Int32)eRouteType.Promotional }) > 0)
                                {
                                    // Same subscription search as RefundBalance: the first active
                                    // subscription whose date range contains now receives the
                                    // negated deduction.
                                    DataTable dtSMSSubscription = DX.Select(new SMSSubscription() { ClientId = Convert.ToInt32(drSMSAutoLog["ClientId"]), eStatus = (Int32)eStatus.Active }, new SMSSubscription() { SMSSubscriptionId = 0, StartDate = IndianDateTime.Now, EndDate = IndianDateTime.Now });
                                    DataRow[] drSubscription = dtSMSSubscription.Select("StartDate <= '" + IndianDateTime.Now.ToString() + "' AND EndDate >= '" + IndianDateTime.Now.ToString() + "'");
                                    DX.ExeNonQuery(new Query() { SMSSubscriptionId = Convert.ToInt32(drSubscription[0]["SMSSubscriptionId"]), SMSDeduction = -1 * Convert.ToInt32(drSMSAutoLog["SMSDeduction"]) }, eSP.qry_Custom_Update_SMSSubscription_Balance);
                                }
                            }
                        }
                        else
                        {
                            DX.UpdateAsync(new SMSAutoLog { SMSAutoLogId = Convert.ToInt32(drSMSAutoLog["SMSAutoLogId"]), DeliveryResponseId = GetDeliveryResponseId(objSMSProvider.SMSProviderId.Value, Response.Replace("#", "")).Value, eSMSStatus = (Int32)eSMSStatus.Responded });
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Number of billed parts for a message of SMSLength characters. Plain text: up to 160 is 1
        /// part, then one more for each started block of 153 (161 to 306 is 2, 307 to 459 is 3),
        /// capped at 10. Unicode: up to 70 is 1, 71 to 134 is 2, then one more for each started
        /// block of 67, capped at 11.
        /// </summary>
        public static Int32 GetSMSDeducation(Int32 SMSLength, Boolean IsUnicode)
        {
            Int32 SMSDeduction = 1;
            if (IsUnicode)
            {
                if (SMSLength > 67 * 10)
                    SMSDeduction = 11;
                else
                    if (SMSLength > 67 * 9)
                    SMSDeduction = 10;
                else
                    if (SMSLength > 67 * 8)
                    SMSDeduction = 9;
                else
                    if (SMSLength > 67 * 7)
                    SMSDeduction = 8;
                else
                    if (SMSLength > 67 * 6)
                    SMSDeduction = 7;
                else
                    if (SMSLength > 67 * 5)
                    SMSDeduction = 6;
                else
                    if (SMSLength > 67 * 4)
                    SMSDeduction = 5;
                else
                    if (SMSLength > 67 * 3)
                    SMSDeduction = 4;
                else
                    if (SMSLength > 67 * 2)
                    SMSDeduction = 3;
                else
                    if (SMSLength > 70)
                    SMSDeduction = 2;
                else
                    if (SMSLength <= 70)
                    SMSDeduction = 1;
            }
            else
            {
                if (SMSLength <= 160)
                    SMSDeduction = 1;
                else
                    if (SMSLength > 153 * 9)
                    SMSDeduction = 10;
                else
                    if (SMSLength > 153 * 8)
                    SMSDeduction = 9;
                else
                    if (SMSLength > 153 * 7)
                    SMSDeduction = 8;
                else
                    if (SMSLength > 153 * 6)
                    SMSDeduction = 7;
                else
                    if (SMSLength > 153 * 5)
                    SMSDeduction = 6;
                else
                    if (SMSLength > 153 * 4)
                    SMSDeduction = 5;
                else
                    if (SMSLength > 153 * 3)
                    SMSDeduction = 4;
                else
                    if (SMSLength > 153 * 2)
                    SMSDeduction = 3;
                else
                    if (SMSLength > 160)
                    SMSDeduction = 2;
            }
            return SMSDeduction;
        }
        /// <summary>
        /// Chooses the sender name. Admin clients get DefaultSenderId. Other clients get their
        /// first approved sender name that does not occur inside DefaultSenderIds, or
        /// DefaultSenderId when none qualifies. The test is a substring search of the joined text,
        /// so a name that is only part of an entry is rejected too.
        /// </summary>
        public static String GetClientDefaultlSenderId(Int32 ClientId)
        {
            String SenderId = DefaultSenderId;
            // GetClient throws for an unknown client, so the ID must exist.
            Int32? DesignationId = GetClient(ClientId).DesignationId;
            DataTable dt = new DataTable();
            if (DesignationId != (Int32)eDesignation.Admin)
            {
                DataTable dts = DX.Select(new SMSSenderName() { ClientId = ClientId, eApprovalStatus = (Int32)eApprovalStatus.Approved }, new SMSSenderName() { SenderIdName = string.Empty });
                foreach (DataRow dr in dts.Rows)
                {
                    if (!DefaultSenderIds.Contains(dr[CS.SenderIdName].ToString()))
                    {
                        SenderId = dr[CS.SenderIdName].ToString();
                        break;
                    }
                }
            }

            return SenderId;
        }
        #region Session_Base
        /// <summary>
        /// Cache of every delivery response (provider, name, ID). It is loaded on first use and
        /// reloaded on a miss.
        /// </summary>
        public static DataTable dtDeliveryResponse = new DataTable();
        /// <summary>
        /// Cache of running subscriptions from qry_SMSSubscription_Running, maintained by
        /// GetSMSSubscriptions.
        /// </summary>
        public static DataTable dtAllSMSSubscriptions = new DataTable();
        /// <summary>
        /// Returns the ID of a delivery-response name for a provider. A name still missing after
        /// reloading the cache is added as a new non-refundable response, and its new ID is
        /// returned.
        /// </summary>
        public static Int32? GetDeliveryResponseId(Int32 SMSProviderId, String DeliveryResponse)
        {
            if (dtDeliveryResponse.Columns.Count == 0)
            {
                dtDeliveryResponse = (DX.Select(new SMSDeliveryResponse(), new SMSDeliveryResponse() { SMSProviderId = 0, DeliveryResponseName = "", SMSDeliveryResponseId = 0 }));
            }
            // Single quotes are doubled for the DataTable filter, so O'K becomes O''K. A null name
            // is treated as empty.
            string FilterResponse = (DeliveryResponse ?? "").Replace("'", "''");
            DataRow[] dr = dtDeliveryResponse.Select(CS.SMSProviderId + "=" + SMSProviderId + " AND " + CS.DeliveryResponseName + "='" + FilterResponse + "'");
            if (dr.Length > 0)
                return (Utility.Validation.zToInt(dr[0][CS.SMSDeliveryResponseId]).Value);
            else
            {
                dtDeliveryResponse = (DX.Select(new SMSDeliveryResponse(), new SMSDeliveryResponse() { SMSProviderId = 0, DeliveryResponseName = "", SMSDeliveryResponseId = 0 }));
                dr = dtDeliveryResponse.Select(CS.SMSProviderId + "=" + SMSProviderId + " AND " + CS.DeliveryResponseName + "='" + FilterResponse + "'");
                if (dr.Length > 0)
                    return (Utility.Validation.zToInt(dr[0][CS.SMSDeliveryResponseId]).Value);
                else
                    return (DX.Insert(new SMSDeliveryResponse() { SMSProviderId = SMSProviderId, DeliveryResponseName = DeliveryResponse, IsRefundable = false }));
            }
        }
        /// <summary>
        /// Fills the ref values from the client's first running subscription: RemSMS = MaxSMS -
        /// UsedSMS (1000 and 940 give 60), and TotalBal = MaxSMS. With no subscription, or on any
        /// error, the values keep what the caller passed in.
        /// </summary>
        public static void GetRemainingAndBalSMS(Int32 ClientId, ref int TotalBal, ref Int32 RemSMS, ref DateTime StartDate, ref DateTime EndDate, ref Int32? CurrentSMSSubscriptionId)
        {
            try
            {
                // This call may start a background reload, so the row read here can predate the
                // latest change to UsedSMS.
                GetSMSSubscriptions();

                DataRow[] drs = dtAllSMSSubscriptions.Select("ClientId = " + ClientId.ToString());
                if (drs.Length > 0)
                {
                    Int32 UsedSMS = Convert.ToInt32(drs[0]["UsedSMS"]);
                    RemSMS = Convert.ToInt32(drs[0]["MaxSMS"]) - UsedSMS;
                    TotalBal = Convert.ToInt32(drs[0]["MaxSMS"]);
                    StartDate = Convert.ToDateTime(drs[0]["StartDate"]);
                    EndDate = Convert.ToDateTime(drs[0]["EndDate"]);
                    CurrentSMSSubscriptionId = Convert.ToInt32(drs[0]["SMSSubscriptionId"]);
                }
            }
            catch { }
        }
        /// <summary>
        /// Loads synchronously only while the cache is empty. Otherwise it returns the cached table
        /// and reloads it on a new thread, so each call sees the result of an earlier load.
        /// </summary>
        public static DataTable GetSMSSubscriptions()
        {
            if (dtAllSMSSubscriptions.Columns.Count == 0 || dtAllSMSSubscriptions.Rows.Count == 0)
                SetSMSSubscriptions();
            else
                new Thread(() => SetSMSSubscriptions()).Start();
            return dtAllSMSSubscriptions;
        }
        private static void SetSMSSubscriptions()
        {
            dtAllSMSSubscriptions = DX.Select(new Query() { TodayTime = IndianDateTime.Now, eStatus = (Int32)eStatus.Active }, eSP.qry_SMSSubscription_Running);
        }
        #endregion
        /// <summary>
        /// Client ID whose subscription admin clients spend, taken from BU.GetMasterClientId.
        /// </summary>
        public static int GetSystemAdminUserId()
        {
            return BU.GetMasterClientId();
        }

        /// <summary>
        /// Sends one SMS for a client, or for the system admin client when the client is null,
        /// through SendSMSSchedule with source WebSite and the client's route. It returns true when
        /// the result text contains "successful".
        /// </summary>
        public static bool SendSMS(Client objClient_AdminIfNul, String SMSText, String MobileNo, String SenderName, bool IsUnicode = false, DateTime? ScheduleTime = null, eSMSDisplayType SMSDisplayType = eSMSDisplayType.Normal, eSMSTreatment SMSTreatment = eSMSTreatment.Buffered)
        {
            String SMSResponse = String.Empty;
            if (objClient_AdminIfNul == null)
                objClient_AdminIfNul = GetClient(GetSystemAdminUserId());

            if (Utility.Validation.zIsNullOrEmpty(SenderName))
                SenderName = GetClientDefaultlSenderId(objClient_AdminIfNul.ClientId.Value);

            String eventLogText = SendSMSSchedule(objClient_AdminIfNul, SMSText, MobileNo, SenderName, (eRouteType)objClient_AdminIfNul.eRouteType.Value, IsUnicode, ScheduleTime, eSMSSource.WebSite, SMSDisplayType, SMSTreatment: SMSTreatment);

            return eventLogText.ToLower().Contains("successful");
        }
        /// <summary>
        /// Sends the text to every row of dtContacts, with hashtags filled from each row by
        /// BU.ReplaceHasTag. The number is read from the CS.ContactText column, and the sender is
        /// the client's default.
        /// </summary>
        public static void SendSMS(DataTable dtContacts, string MobileColumn, string SMSText, int ClientId, eSMSTreatment SMSTreatment = eSMSTreatment.Buffered)
        {
            Client objClient = GetClient(ClientId);
            foreach (DataRow dr in dtContacts.Rows)
            {
                String MessageTextContact = BU.ReplaceHasTag(dr, SMSText);
                SendSMS(objClient, MessageTextContact, dr[CS.ContactText].ToString(), string.Empty, false, null,  SMSTreatment: SMSTreatment);
            }
        }

        /// <summary>
        /// Copies the shared fields of an auto row into a new SMSLog, with SMSAutoLogId becoming
        /// SMSLogId. ScheduleTime and eSMSDisplayType are not copied and stay null.
        /// </summary>
        public static SMSLog ConvertSMSAutoLogToSMSLog(SMSAutoLog objSMSAutoLog)
        {
            return new SMSLog()
            {
                SMSLogId = objSMSAutoLog.SMSAutoLogId,
                ClientId = objSMSAutoLog.ClientId,
                DeliveryResponseId = objSMSAutoLog.DeliveryResponseId,
                eRouteType = objSMSAutoLog.eRouteType,
                eSMSResponse = objSMSAutoLog.eSMSResponse,
                eSMSSource = objSMSAutoLog.eSMSSource,
                eSMSStatus = objSMSAutoLog.eSMSStatus,
                InsertDate = objSMSAutoLog.InsertDate,
                IsUnicode = objSMSAutoLog.IsUnicode,
                MessageId = objSMSAutoLog.MessageId,
                MobileNo = objSMSAutoLog.MobileNo,
                Response = objSMSAutoLog.Response,
                SenderName = objSMSAutoLog.SenderName,
                SMSDeduction = objSMSAutoLog.SMSDeduction,
                SMSProviderId = objSMSAutoLog.SMSProviderId,
                SMSText = objSMSAutoLog.SMSText,
                SMSSendTime = objSMSAutoLog.SMSSendTime
            };
        }

        /// <summary>
        /// True when any character's code is above 255. "café" gives false (é is 233) and "₹10"
        /// gives true.
        /// </summary>
        public static bool ContainsUnicodeCharacter(string input)
        {
            return input.Any(c => c > 255);
        }

        /// <summary>
        /// Argument bag for the thread-started report methods. A null member means no filter on
        /// that field.
        /// </summary>
        public class ClientIds
        {
            public ClientIds()
            {
            }
            public Int32? ClientId
            {
                get;
                set;
            }
            public Int32? SMSLogId
            {
                get;
                set;
            }
            public Int32? SMSProviderId
            {
                get;
                set;
            }
        }
        /// <summary>
        /// Same kind of argument bag for CheckDLRAutoSMSSingle, naming the auto-log ID.
        /// </summary>
        public class AutoClientIds
        {
            public AutoClientIds()
            {
            }
            public Int32? ClientId
            {
                get;
                set;
            }
            public Int32? SMSAutoLogId
            {
                get;
                set;
            }
            public Int32? SMSProviderId
            {
                get;
                set;
            }
        }
    }
}
