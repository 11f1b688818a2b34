/*
 * Builds and sends one ledger master from a contact in the online books, either updating the
 * ledger already found for it or creating a new one. ExportContact fetches the contact and looks
 * up a ledger whose name or alias equals the contact name. It then fills a LEDGER object: identity
 * and tax fields differ between the update and create paths, while the parent group, addresses,
 * contacts, GST and mailing details are rebuilt on every call. The ledger is wrapped in an Import
 * Data envelope and passed to UpsertTally, whose RESPONSE is returned to the caller. Lookup
 * failures stop the export early and return that failed response instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZBtoTally.Api.Tally
{
    public static partial class TallyExporter
    {
        static BOL.Tally.RESPONSE ExportContact(string ContactId, bool IsCustomer, string AuthToken, string OrgId, bool IsMasterExport = false)
        {

            // Fetches the contact by id for the given organisation and token; the result is
            // checked below before any field is used.
            var objContact = BOL.ZU.Get<BOL.ZOHO.Contact>(ContactId, OrgId, AuthToken: AuthToken, ZohoApp: ZohoApp, ClientId: LoginClientId);

            //--Validate
            if (Utility.Validation.zIsNullOrEmpty(objContact.contact_id))
            {
                // Returns a failed RESPONSE with ERRORS "1" carrying the fetch's error text, or a
                // not-found message when there is none, so the caller sees why the contact could not be read.
                return new BOL.Tally.RESPONSE { ERRORS = "1", LINEERROR = Utility.Validation.zIsNullOrEmpty(objContact.ErrorMessage) ? ContactId + " Contact does not exist in Zoho." : objContact.ErrorMessage, IsSuccess = false };
            }

            // The contact name is passed as a static variable rather than pasted into the filter,
            // and the filter matches either the ledger name or any alias, so a ledger whose name
            // differs but that holds the contact name as an alias is still found.
            var objStatic = new BOL.Tally.STATICVARIABLES() { ContactName = objContact.contact_name };
            var strFilter = @"$Name = $$String:##ContactName or $$alias = $$String:##ContactName";

            // Requests every field ("*") of matching LEDGER records so the existing aliases and
            // mailing names can be read back below.
            var objResp = GetTallyData("LEDGER", objStatic, new List<string>() { "*" }, strFilter, false);

            // A missing level anywhere in the response chain is treated as a failed lookup and its
            // RESPONSE (or, when Tally sent none, a failed one) is returned; an empty ledger list is
            // not an error and leads to the create path.
            if (objResp.BODY == null || objResp.BODY.DATA == null || objResp.BODY.DATA.COLLECTION == null || objResp.BODY.DATA.COLLECTION.lstLEDGER == null) //it means Error
            {
                return objResp.RESPONSE ?? new BOL.Tally.RESPONSE { ERRORS = "1", LINEERROR = "Could not read ledger " + objContact.contact_name + " from Tally.", IsSuccess = false };
            }

            BOL.Tally.LEDGER objLedger = new BOL.Tally.LEDGER();
            // Only the first matching ledger is used when several match.
            if (objResp.BODY.DATA.COLLECTION.lstLEDGER.Count > 0)
            {

                //if record exists, then use the same values
                var exObjLedger = objResp.BODY.DATA.COLLECTION.lstLEDGER[0];

                // Keeps the existing ledger name so the import updates that ledger rather than
                // creating another.
                objLedger.NAME = exObjLedger.NAME;
                // The existing alias list object is reused and extended in place, so all current
                // aliases are kept.
                var lstLEDGERALIS = exObjLedger.LANGUAGENAME_LIST.NAME_LIST.NAME;
                // The name is compared after ReplaceStringForCompare on both sides, while the id
                // below uses an exact Contains; e.g. aliases ["Acme"] with id "123" become
                // ["Acme","123"], and a second export adds nothing.
                if (lstLEDGERALIS.Where(o => ReplaceStringForCompare(o) == ReplaceStringForCompare(objContact.contact_name)).ToList().Count == 0)
                    lstLEDGERALIS.Add(objContact.contact_name);

                if (!lstLEDGERALIS.Contains(objContact.contact_id))
                    lstLEDGERALIS.Add(objContact.contact_id);
                objLedger.LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST { NAME_LIST = new BOL.Tally.NAME_LIST { NAME = lstLEDGERALIS } };

                // A mailing name is supplied only when the existing ledger has none, so an
                // existing one is not replaced by this message.
                if (exObjLedger.MAILINGNAME_LIST == null || exObjLedger.MAILINGNAME_LIST.MAILINGNAME == null || exObjLedger.MAILINGNAME_LIST.MAILINGNAME.Count == 0)
                    objLedger.MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { objContact.contact_name } };
            }
            else
            {
                // New ledger: the alias list starts with the contact name followed by its id,
                // matching what the update path adds.
                var lstLEDGERALIS = new List<string>();
                lstLEDGERALIS.Add(objContact.contact_name);
                lstLEDGERALIS.Add(objContact.contact_id);
                objLedger.LANGUAGENAME_LIST = new BOL.Tally.LANGUAGENAME_LIST { NAME_LIST = new BOL.Tally.NAME_LIST { NAME = lstLEDGERALIS } };
                objLedger.MAILINGNAME_LIST = new BOL.Tally.MAILINGNAME_LIST() { MAILINGNAME = new List<string>() { objContact.contact_name } };

                // PAN, GST type, GSTIN, price level and the bill-wise, credit-days and
                // cheque-printing flags are set only when creating, so an update leaves them out
                // of the message.
                objLedger.INCOMETAXNUMBER = objContact.pan_no;
                // gst_treatment wins when present; otherwise tax_treatment is mapped by the same
                // function and stored as the VAT dealer type instead.
                if (!Utility.Validation.zIsNullOrEmpty(objContact.gst_treatment))
                    objLedger.GSTREGISTRATIONTYPE = GetGSTTreatmentZBtoTally(objContact.gst_treatment);
                else
                    objLedger.VATDEALERTYPE = GetGSTTreatmentZBtoTally(objContact.tax_treatment);

                objLedger.PARTYGSTIN = objContact.gst_no;
                objLedger.PRICELEVEL = objContact.pricebook_name;
                objLedger.ISBILLWISEON = BOL.CS.Yes;
                // Credit-days checking is switched on only for a positive credit limit; zero or
                // negative gives No.
                objLedger.ISCREDITDAYSCHKON = objContact.credit_limit > 0 ? BOL.CS.Yes : BOL.CS.No;
                objLedger.ISCHEQUEPRINTINGENABLED = BOL.CS.Yes;
            }

            // The parent group is set on both paths, so a contact's customer or vendor side is
            // applied again on each update.
            objLedger.PARENT = IsCustomer ? "Sundry Debtors" : "Sundry Creditors";

            //-----Billing Address -----------------------
            var lstADDRESS = new List<string>();
            // Address lines are built as street, street2, then city and zip joined by "-", then
            // state and country joined by "-", skipping empty parts; e.g. city "CityA", zip "100",
            // state "StateB", empty country gives ["CityA-100","StateB"].
            if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.address))
                lstADDRESS.Add(objContact.billing_address.address);
            if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.street2))
                lstADDRESS.Add(objContact.billing_address.street2);

            if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.city) && !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.zip))
                lstADDRESS.Add(objContact.billing_address.city + "-" + objContact.billing_address.zip);
            else if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.city) && Utility.Validation.zIsNullOrEmpty(objContact.billing_address.zip))
                lstADDRESS.Add(objContact.billing_address.city);
            else if (Utility.Validation.zIsNullOrEmpty(objContact.billing_address.city) && !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.zip))
                lstADDRESS.Add(objContact.billing_address.zip);

            if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) && !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country))
                lstADDRESS.Add(objContact.billing_address.state + "-" + objContact.billing_address.country);
            else if (!Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) && Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country))
                lstADDRESS.Add(objContact.billing_address.state);
            else if (Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) && !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country))
                lstADDRESS.Add(objContact.billing_address.country);

            // Empty billing parts are sent as "" rather than null in these fields.
            objLedger.ADDRESS_LIST = new BOL.Tally.ADDRESS_LIST() { lstADDRESS = lstADDRESS };
            objLedger.PINCODE = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.zip) ? objContact.billing_address.zip : "";
            objLedger.COUNTRYNAME = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country) ? objContact.billing_address.country : "";
            objLedger.COUNTRYOFRESIDENCE = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country) ? objContact.billing_address.country : "";
            objLedger.PRIORSTATENAME = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) ? objContact.billing_address.state : "";


            // The billing address phone is preferred, falling back to the contact's main phone.
            objLedger.LEDGERPHONE = Utility.Validation.zIsNullOrEmpty(objContact.billing_address.phone) ? objContact.phone : objContact.billing_address.phone;
            objLedger.LEDGERFAX = objContact.billing_address.fax;
            //--Primary Address
            var strLEDGERCONTACT = objContact.first_name;
            // A space is added only when a first name exists, e.g. "Asha" and "Rao" give "Asha
            // Rao", while an empty last name leaves "Asha".
            if (!Utility.Validation.zIsNullOrEmpty(objContact.last_name))
                strLEDGERCONTACT += (Utility.Validation.zIsNullOrEmpty(strLEDGERCONTACT) ? "" : " ") + objContact.last_name;
            objLedger.LEDGERCONTACT = strLEDGERCONTACT;

            objLedger.LEDGERMOBILE = objContact.mobile;
            objLedger.EMAIL = objContact.email;

            objLedger.WEBSITE = objContact.website;
            // place_of_contact is preferred over country_code, and the chosen value is then passed
            // through BOL.BU.GetGSTState before being stored.
            objLedger.LEDSTATENAME = Utility.Validation.zIsNullOrEmpty(objContact.place_of_contact) ? objContact.country_code : objContact.place_of_contact;
            objLedger.LEDSTATENAME = BOL.BU.GetGSTState(objLedger.LEDSTATENAME);

            //-----Shipping Address -----------------------
            List<string> lstSHIPPINGADDRESS = new List<string>();
            // The shipping lines follow the same order and joining rules as the billing lines.
            if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.address))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.address);
            if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.street2))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.street2);

            if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.city) && !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.zip))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.city + "-" + objContact.shipping_address.zip);
            else if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.city) && Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.zip))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.city);
            else if (Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.city) && !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.zip))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.zip);

            if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.state) && !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.country))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.state + "-" + objContact.shipping_address.country);
            else if (!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.state) && Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.country))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.state);
            else if (Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.state) && !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.country))
                lstSHIPPINGADDRESS.Add(objContact.shipping_address.country);

            //--Multi Address
            objLedger.LEDMULTIADDRESSLIST_LIST = new List<BOL.Tally.LEDMULTIADDRESSLIST_LIST>() {
                 new BOL.Tally.LEDMULTIADDRESSLIST_LIST() {
                        // The shipping address goes in as one extra named address; its GST type is
                        // mapped from gst_treatment alone, without the tax_treatment fallback used
                        // when creating.
                        ADDRESS_LIST = new BOL.Tally.ADDRESS_LIST() { lstADDRESS =lstSHIPPINGADDRESS },
                        ADDRESSNAME="Shipping Address",
                        COUNTRYNAME = !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.country) ? objContact.shipping_address.country : "",
                        PRIORSTATENAME = !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.state) ? objContact.shipping_address.state : "",
                        STATE = !Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.state) ? objContact.shipping_address.state : "",
                        PINCODE=!Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.zip)?objContact.shipping_address.zip:"",
                        EMAIL=objContact.email,
                        PHONENUMBER = Utility.Validation.zIsNullOrEmpty(objContact.shipping_address.phone) ? objContact.phone : objContact.shipping_address.phone,
                        MOBILENUMBER=objContact.mobile,
                        CONTACTPERSON=strLEDGERCONTACT,
                        FAXNUMBER = objContact.shipping_address.fax,
                        GSTREGISTRATIONTYPE = GetGSTTreatmentZBtoTally(objContact.gst_treatment),
                        PARTYGSTIN = objContact.gst_no,
                 }
            };

            //--GST Registration
            objLedger.LEDGSTREGDETAILS_LIST = new List<BOL.Tally.LEDGSTREGDETAILS_LIST>() {
                 new BOL.Tally.LEDGSTREGDETAILS_LIST() {
                       // The same fixed applicable-from value is also used in the mailing details
                       // below.
                       APPLICABLEFROM = "20170401",
                       GSTIN=objContact.gst_no,
                       ISOTHTERRITORYASSESSEE="NO",
                       CONSIDERPURCHASEFOREXPORT="NO",
                       ISTRANSPORTER="NO",
                       ISCOMMONPARTY="NO",
                       GSTREGISTRATIONTYPE=GetGSTTreatmentZBtoTally(GetProperty(objContact,BOL.CS.gst_treatment)),
                 }, };
            // Place of supply is resolved from place_of_contact first, with the billing state as
            // fallback.
            if (!Utility.Validation.zIsNullOrEmpty(objContact.place_of_contact))
            {
                try
                {
                    // place_of_contact is looked up as an eGSTState value, and its description is
                    // lower-cased and then title-cased with en-US rules, e.g. "TAMIL NADU" becomes
                    // "Tamil Nadu".
                    objLedger.LEDGSTREGDETAILS_LIST[0].PLACEOFSUPPLY = new System.Globalization.CultureInfo("en-US").TextInfo.ToTitleCase(BOL.BU.GetDescription((BOL.eGSTState)BOL.BU.GetEnumIdFromValue<BOL.eGSTState>(objContact.place_of_contact)).ToLower());
                }
                catch { }
            }
            // Any failure in that lookup is swallowed, leaving the field empty, so this fallback
            // also covers values that do not match the enum.
            if (Utility.Validation.zIsNullOrEmpty(objLedger.LEDGSTREGDETAILS_LIST[0].PLACEOFSUPPLY))
            {
                objLedger.LEDGSTREGDETAILS_LIST[0].PLACEOFSUPPLY = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) ? objContact.billing_address.state : "";
            }

            //--Mailing details
            objLedger.LEDMAILINGDETAILS_LIST = new List<BOL.Tally.LEDMAILINGDETAILS_LIST>() {
                  new BOL.Tally.LEDMAILINGDETAILS_LIST() {
                      // State falls back to the ledger state computed above, and country falls
                      // back to "India" only when that state is non-empty, otherwise it is "". The
                      // address list is the same list instance used for the billing ADDRESS_LIST.
                      APPLICABLEFROM="20170401",
                      MAILINGNAME=objContact.contact_name,
                      STATE = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.state) ? objContact.billing_address.state : objLedger.LEDSTATENAME,
                      PINCODE = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.zip) ? objContact.billing_address.zip : "",
                      COUNTRY = !Utility.Validation.zIsNullOrEmpty(objContact.billing_address.country) ? objContact.billing_address.country : (Utility.Validation.zIsNullOrEmpty(objLedger.LEDSTATENAME) ?"":"India"),
                      ADDRESS_LIST = new BOL.Tally.ADDRESS_LIST() { lstADDRESS = lstADDRESS }
                } };



            //-- OPENING BALANCE
            //- If we are Going to migrate the balance everytime, we need to delete all the data in Tally and reinsert again \
            if (IsMasterExport && IsMigrateContactOpening && objContact.opening_balance_amount != 0)
                objLedger.OPENINGBALANCE = IsCustomer ? (-objContact.opening_balance_amount).ToString() : (objContact.opening_balance_amount).ToString();


            // By now OPENINGBALANCE is set only for master exports when IsMigrateContactOpening is
            // on and the balance is non-zero, negated for customers; e.g. 500 gives "-500" for a
            // customer and "500" for a vendor.
            var TALLYMESSAGElst = new List<BOL.Tally.TALLYMESSAGE>();
            TALLYMESSAGElst.Add(new BOL.Tally.TALLYMESSAGE() { LEDGER = objLedger });
            // The single ledger is wrapped in an Import Data request against the All Masters
            // report, the form the import expects for master records.
            var objEnvelop = new BOL.Tally.ENVELOPE()
            {
                HEADER = new BOL.Tally.HEADER() { TALLYREQUEST = "Import Data" },
                BODY = new BOL.Tally.BODY()
                {
                    IMPORTDATA = new BOL.Tally.IMPORTDATA()
                    {
                        REQUESTDESC = new BOL.Tally.REQUESTDESC() { REPORTNAME = "All Masters" },
                        REQUESTDATA = new BOL.Tally.REQUESTDATA() { lstTALLYMESSAGE = TALLYMESSAGElst }
                    }
                }
            };

            // The import outcome from UpsertTally is returned unchanged as this export's result.
            return UpsertTally(objEnvelop, false);
        }
    }
}
