/*
 * Gives fixed int values to a set of document layouts and attaches a DescriptionWithValue
 * attribute to most of them. The attribute's first argument is a slash-separated folder and name,
 * and its second is a display text. The numbers are listed in ascending blocks such as 2–14,
 * 101–144 and 201–210, and each block mostly shares one folder segment. The enum holds no logic,
 * so the attribute arguments, which can only be reached by reflection over the enum fields, and
 * the numeric values are its whole contract.
 */
using System.Collections.Generic;
using System.Web.UI;

namespace BOL
{
    /// <summary>
    /// No two members share a number, so ToString and Enum.GetName return one fixed name for each
    /// assigned value. A cast from any other int still succeeds; for example (ePDFDoc)139 carries
    /// no name and no attribute, and ToString returns "139". Any integer stored or passed around
    /// resolves to a member by number alone, so renumbering a member changes what an existing
    /// number means.
    /// </summary>
    public enum ePDFDoc
    {
        /// <summary>
        /// Members 1 and 101 are the only ones without an attribute, so a reflection lookup of
        /// DescriptionWithValue on either field finds nothing. Any reader of the attribute has to
        /// allow for that null result.
        /// </summary>
        Invoice = 1,

        /// <summary>
        /// Every member from 2 to 14 uses the same folder segment in its first argument, and so
        /// does 102. The folder and the numeric block therefore do not line up exactly.
        /// </summary>
        [DescriptionWithValue("Calviria/Calviria_EBRC", "EBRC", "", "")]
        Calviria_EBRC = 2,

        [DescriptionWithValue("Calviria/Calviria_Invoice_Inr", "Export Inr Copy", "", "")]
        Calviria_Invoice_Inr = 3,

        [DescriptionWithValue("Calviria/Calviria_Invoice_Domestic", "Invoice Domestic", "", "")]
        Calviria_Invoice_Domestic = 4,

        [DescriptionWithValue("Calviria/Calviria_Invoice_Export", "Invoice Export", "", "")]
        Calviria_Invoice_Export = 5,

        /// <summary>
        /// Member 6 passes the same first argument as member 3 and differs only in its display
        /// text. The path alone cannot tell these two apart, so the enum value has to carry the
        /// distinction.
        /// </summary>
        [DescriptionWithValue("Calviria/Calviria_Invoice_Inr", "Print Invoice", "", "")]
        Calviria_Invoice_Inr_Order = 6,

        /// <summary>
        /// Member 7's name has no folder-style prefix, yet its path sits in the same folder as its
        /// neighbours. The folder comes only from the attribute string, never from the member name.
        /// </summary>
        [DescriptionWithValue("Calviria/Invoice_Sales_History", "Print Invoice", "", "")]
        Invoice_Sales_History = 7,

        [DescriptionWithValue("Calviria/Calviria_Bill", "Print Bill", "", "")]
        Calviria_Bill = 8,

        [DescriptionWithValue("Calviria/Calviria_CRM_VisitorPass", "Print Visitor Pass", "", "")]
        Calviria_CRM_VisitorPass = 9,

        [DescriptionWithValue("Calviria/Calviria_CRM_ExhibitionCenterVisit", "Print Exhibition Center Visit Pass", "", "")]
        Calviria_CRM_ExhibitionCenterVisit = 10,

        [DescriptionWithValue("Calviria/Calviria_CRM_LoadingTruck", "Print Loading Truck Pass", "", "")]
        Calviria_CRM_LoadingTruck = 11,

        [DescriptionWithValue("Calviria/Calviria_CRM_UnloadingTruck", "Print Unloading Truck Pass", "", "")]
        Calviria_CRM_UnloadingTruck = 12,

        [DescriptionWithValue("Calviria/CalviriaEnt_Estimate", "Estimate", "", "")]
        CalviriaEnt_Estimate = 13,

        [DescriptionWithValue("Calviria/Calviria_TO_as_DC", "Transfer Order", "", "")]
        Calviria_TO_as_DC = 14,

        /// <summary>
        /// Bill opens the block at 101, leaving 15 to 100 unassigned. The next member, 102, still
        /// uses the folder of the 2–14 block rather than the folder shared from 103 onward.
        /// </summary>
        Bill = 101,

        [DescriptionWithValue("Calviria/Calviria_Fright_Payment_Voucher", "Fright Payment Voucher", "", "")]
        Calviria_Fright_Payment_Voucher = 102,

        /// <summary>
        /// From 103 to 144 every path shares one folder. The numbers here are contiguous except
        /// that 139 is skipped, so 138 is followed directly by 140.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Bill_RequestLetter", "Request Letter", "", "")]
        TALDERIO_Bill_RequestLetter = 103,

        [DescriptionWithValue("TALDERIO/TALDERIO_Bill_Form_A2", "Form A2", "", "")]
        TALDERIO_Bill_Form_A2 = 104,

        [DescriptionWithValue("TALDERIO/TALDERIO_Bill_RequestLetterForRemittances", "Request Letter For COR", "", "")]
        TALDERIO_Bill_RequestLetterForRemittances = 105,

        [DescriptionWithValue("TALDERIO/TALDERIO_PO_MTT", "Print MTT", "", "")]
        TALDERIO_PO_MTT = 106,

        [DescriptionWithValue("TALDERIO/TALDERIO_Bill_RequestLetterForAdvancePaymentTowardsImport", "Request Letter For Advance Payment Towards Import", "", "")]
        TALDERIO_Bill_RequestLetterForAdvancePaymentTowardsImport = 107,

        /// <summary>
        /// The name segment of this path is an abbreviation rather than the member name. Members
        /// 108, 109, 111, 112 and 140 also differ between path and member name, so a path cannot be
        /// rebuilt from the name and must be read from the attribute.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_PO_Bill_FTR", "Print FTR", "", "")]
        TALDERIO_PO_Bill_Fund_Transfer_Request = 108,

        [DescriptionWithValue("TALDERIO/TALDERIO_PO_Bill_FFTR", "Print FFTR", "", "")]
        TALDERIO_PO_Bill_FC_Fund_Transfer_Request = 109,

        /// <summary>
        /// Members 106 and 110 share the display text Print MTT but name different paths. The
        /// second argument cannot identify a member on its own either.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_PO_MTT_2", "Print MTT", "", "")]
        TALDERIO_PO_MTT_2 = 110,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_PackingList", "Print Packing List", "", "")]
        TALDERIO_PackingList = 111,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Carton_Detail", "Print Carton Detail", "", "")]
        TALDERIO_Inv_CartonDetail = 112,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Packing_Slip", "Print Packing Slip", "", "")]
        TALDERIO_Inv_Packing_Slip = 113,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Annexure3", "Print Annexure III", "", "")]
        TALDERIO_Inv_Annexure3 = 114,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_SDF_Declaration", "Print SDF Declaration", "", "")]
        TALDERIO_Inv_SDF_Declaration = 115,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Export_Value_Declaration", "Export Value Declaration", "", "")]
        TALDERIO_Inv_Export_Value_Declaration = 116,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Shippers_Certification", "Shippers Certification for Non-hazardous Cargo", "", "")]
        TALDERIO_Inv_Shippers_Certification = 117,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Material_Safety_Data_Sheet", "Material Safety Data Sheet", "", "")]
        TALDERIO_Inv_Material_Safety_Data_Sheet = 118,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Export_Document_Submission", "Export Document Submission", "", "")]
        TALDERIO_Inv_Export_Document_Submission = 119,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_ADC1_Sheet", "ADC(I) Sheet for Export", "", "")]
        TALDERIO_Inv_ADC1_Sheet = 120,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Fedex_Shippers_Letter", "Fedex Shippers Letter", "", "")]
        TALDERIO_Inv_Fedex_Shippers_Letter = 121,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Annexure1", "Annexure-1", "", "")]
        TALDERIO_Inv_Annexure1 = 122,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Custom_Commercial_GST_Invoice", "Customs / Commercial / GST Invoice", "", "")]
        TALDERIO_Inv_Custom_Commercial_GST_Invoice = 123,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_DHL_Shippers_Letter", "DHL Shippers Letter", "", "")]
        TALDERIO_Inv_DHL_Shippers_Letter = 124,

        /// <summary>
        /// Member 125 passes exactly the same four arguments as 123 and differs only by its number
        /// and the V2 name suffix. Anything keyed on the attribute sees the two as one document.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Custom_Commercial_GST_Invoice", "Customs / Commercial / GST Invoice", "", "")]
        TALDERIO_Inv_Custom_Commercial_GST_Invoice_V2 = 125,

        /// <summary>
        /// Members 126, 127 and 128 carry identical arguments. A caller holding 127 reads the same
        /// path and text as one holding 126 or 128, so which variant is wanted travels only as the
        /// enum value.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_PackingList_BillTo_ShipTo", "Print Packing List", "", "")]
        TALDERIO_PackingList_BillTo = 126,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_PackingList_BillTo_ShipTo", "Print Packing List", "", "")]
        TALDERIO_PackingList_ShipTo = 127,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_PackingList_BillTo_ShipTo", "Print Packing List", "", "")]
        TALDERIO_PackingList_BillTo_ShipTo = 128,

        /// <summary>
        /// In the pairs 129/130, 131/132, 133/134 and 135/136, both members carry identical
        /// arguments, and only the first member's name ends in WithStamp. For 131 and 132 the path
        /// has no such suffix at all. The stamped and unstamped forms are told apart by the enum
        /// value alone.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_End_use_Certificate_WithStamp", "Print End Use Certificate", "", "")]
        TALDERIO_Inv_End_use_Certificate_WithStamp = 129,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_End_use_Certificate_WithStamp", "Print End Use Certificate", "", "")]
        TALDERIO_Inv_End_use_Certificate = 130,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Certificate_of_Pedigree_and_TrackTrace", "Certificate of Pedigree and TrackTrace", "", "")]
        TALDERIO_Inv_Certificate_of_Pedigree_and_TrackTrace_WithStamp = 131,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Certificate_of_Pedigree_and_TrackTrace", "Certificate of Pedigree and TrackTrace", "", "")]
        TALDERIO_Inv_Certificate_of_Pedigree_and_TrackTrace = 132,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_NDPS_DECLARATION_WithStamp", "NDPS DECLARATION", "", "")]
        TALDERIO_Inv_NDPS_DECLARATION_WithStamp = 133,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_NDPS_DECLARATION_WithStamp", "NDPS DECLARATION", "", "")]
        TALDERIO_Inv_NDPS_DECLARATION = 134,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Scomet_Declaration_WithStamp", "Scomet Declaration", "", "")]
        TALDERIO_Inv_Scomet_Declaration_WithStamp = 135,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Scomet_Declaration_WithStamp", "Scomet Declaration", "", "")]
        TALDERIO_Inv_Scomet_Declaration = 136,

        /// <summary>
        /// Members 137 and 138 follow the 123/125 pattern: identical arguments, with the second
        /// member's name ending in V2.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Custom_Commercial_GST_Invoice_With_Description", "Customs / Commercial / GST Invoice", "", "")]
        TALDERIO_Inv_Custom_Commercial_GST_Invoice_With_Description = 137,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Custom_Commercial_GST_Invoice_With_Description", "Customs / Commercial / GST Invoice", "", "")]
        TALDERIO_Inv_Custom_Commercial_GST_Invoice_With_Description_V2 = 138,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_Pallet_Detail", "Print Pallet Detail", "", "")]
        TALDERIO_Inv_PalletDetail = 140,

        [DescriptionWithValue("TALDERIO/TALDERIO_Po_Bill_FCFTR", "Print FCFTR", "", "")]
        TALDERIO_Po_Bill_FCFTR = 141,

        /// <summary>
        /// Member 142's display text is Print Bill, though its path names a packing list. The
        /// display text is set independently and is not derived from the path.
        /// </summary>
        [DescriptionWithValue("TALDERIO/TALDERIO_Invoice_Packing_List_Bill_To_Ship_To", "Print Bill", "", "")]
        TALDERIO_Invoice_Packing_List_Bill_To_Ship_To = 142,

        [DescriptionWithValue("TALDERIO/TALDERIO_Invoice_Packing_List_Ship_To_Ship", "Print Ship To Ship", "", "")]
        TALDERIO_Invoice_Packing_List_Ship_To_Ship = 143,

        [DescriptionWithValue("TALDERIO/TALDERIO_Inv_PackingList_For_Customer", "PackingList For Customer", "", "")]
        TALDERIO_Inv_PackingList_For_Customer = 144,

        /// <summary>
        /// After 144 the blocks thin out. Members 150, 161, 171 and 181 each stand alone with a
        /// different folder, and the numbers between them are unassigned.
        /// </summary>
        [DescriptionWithValue("CaltaRex/C_P_Fsystem_Tax_Invoice", "Invoice", "", "")]
        C_P_Fsystem_Tax_Invoice = 150,

        [DescriptionWithValue("RaltaNix/Telviria_TaxInvoice_INRCopy", "Invoice", "", "")]
        Telviria_TaxInvoice_INRCopy = 161,

        [DescriptionWithValue("Qualenia/Qualenia_Tax_Invoice", "Invoice", "", "")]
        Qualenia_Tax_Invoice = 171,

        [DescriptionWithValue("ZenneTo/Elevate_SO", "SO", "", "")]
        Elevate_SO = 181,

        /// <summary>
        /// Members 201 to 210 share one folder. Members 201, 209 and 210 all display Job Card with
        /// three different paths, and 210's name segment is 201's with an added prefix.
        /// </summary>
        [DescriptionWithValue("Solmefen/Solmefen_SO_JobCard", "Job Card", "", "")]
        Solmefen_SO_JobCard = 201,

        [DescriptionWithValue("Solmefen/Solmefen_Invoice_Inr", "Invoice", "", "")]
        Solmefen_Invoice_Inr = 202,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_COO_Letter", "COO Letter", "", "")]
        Solmefen_Inv_COO_Letter = 203,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_SCOMET_Letter", "SCOMET Letter", "", "")]
        Solmefen_Inv_SCOMET_Letter = 204,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_SDF_Form", "SDF Form", "", "")]
        Solmefen_Inv_SDF_Form = 205,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_EVD", "EVD", "", "")]
        Solmefen_Inv_EVD = 206,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_Packing_List", "Packing List", "", "")]
        Solmefen_Inv_Packing_List = 207,

        [DescriptionWithValue("Solmefen/Solmefen_Inv_Advice_Note", "Advice Note", "", "")]
        Solmefen_Inv_Advice_Note = 208,

        [DescriptionWithValue("Solmefen/Solmefen_So_WorkOrder", "Job Card", "", "")]
        Solmefen_So_WorkOrder = 209,

        [DescriptionWithValue("Solmefen/CRM_Solmefen_SO_JobCard", "Job Card", "", "")]
        CRM_Solmefen_SO_JobCard = 210,

        [DescriptionWithValue("Badger/Badger_Packing_Slip", "Packing Slip", "", "")]
        Badger_Packing_Slip = 301,

        /// <summary>
        /// Member 401's folder segment and name segment both differ from the prefix of its member
        /// name. This is another case where the path must come from the attribute.
        /// </summary>
        [DescriptionWithValue("ZenlaVan/SO_Production_Order", "IN-HOUSE PRODUCTION ORDER", "", "")]
        Lanvolor_SO_Production_Order = 401,

        /// <summary>
        /// Members 501 to 510 share one folder. The name segments of 502 to 509 carry no prefix,
        /// while 510's name segment extends 501's.
        /// </summary>
        [DescriptionWithValue("Cyrofen/Cyrofen_Invoice_Inr", "Invoice", "", "")]
        Cyrofen_Invoice_Inr = 501,

        [DescriptionWithValue("Cyrofen/Appendix_III", "Appendix-III", "", "")]
        Cyrofen_Appendix_III = 502,

        [DescriptionWithValue("Cyrofen/Export_Value_Declaration", "Export Value Declaration", "", "")]
        Cyrofen_Export_Value_Declaration = 503,

        [DescriptionWithValue("Cyrofen/Nepal_Declaration", "Nepal Declaration", "", "")]
        Cyrofen_Nepal_Declaration = 504,

        [DescriptionWithValue("Cyrofen/Packing_Declaration_Australia_Only", "Packing Declaration Australia Only", "", "")]
        Cyrofen_Packing_Declaration_Australia_Only = 505,

        [DescriptionWithValue("Cyrofen/Packing_Declaration_For_Other_Countries", "Packing Declaration For Other Countries", "", "")]
        Cyrofen_Packing_Declaration_For_Other_Countries = 506,

        [DescriptionWithValue("Cyrofen/Security_Declaration", "Security Declaration", "", "")]
        Cyrofen_Security_Declaration = 507,

        [DescriptionWithValue("Cyrofen/Shippers_Certification_for_Non_hazardous_Cargo", "Shippers Certification for Non-hazardous Cargo", "", "")]
        Cyrofen_Shippers_Certification_for_Non_hazardous_Cargo = 508,

        [DescriptionWithValue("Cyrofen/Bank_RTGS_Form", "Bank RTGS Form", "", "")]
        Cyrofen_Bank_RTGS_Form = 509,

        [DescriptionWithValue("Cyrofen/CyrofenIndia_Invoice_Inr", "Invoice", "", "")]
        CyrofenIndia_Invoice_Inr = 510,

        /// <summary>
        /// Members 601 and 602 share a folder and have short display texts that differ from each
        /// other.
        /// </summary>
        [DescriptionWithValue("BRIRATRA/Outward_Invoice", "Outward", "", "")]
        BRIRATRA_Outward_Invoice = 601,

        [DescriptionWithValue("BRIRATRA/Inward_PurchaseOrder", "Inward", "", "")]
        BRIRATRA_Inward_PurchaseOrder = 602,

        /// <summary>
        /// Members 701 to 704 pass the same four arguments, and their member names differ only by
        /// the suffixes Without_Desc, Without_Rate and Without_Desc_Rate. The attribute cannot
        /// separate these four, so the variant is carried only by the enum value.
        /// </summary>
        [DescriptionWithValue("NorraRel/Sellezo_Estimate", "Estimate", "", "")]
        Sellezo_Estimate = 701,

        [DescriptionWithValue("NorraRel/Sellezo_Estimate", "Estimate", "", "")]
        Sellezo_Estimate_Without_Desc = 702,

        [DescriptionWithValue("NorraRel/Sellezo_Estimate", "Estimate", "", "")]
        Sellezo_Estimate_Without_Rate = 703,

        [DescriptionWithValue("NorraRel/Sellezo_Estimate", "Estimate", "", "")]
        Sellezo_Estimate_Without_Desc_Rate = 704,

        [DescriptionWithValue("Melteza/Melteza_PackingList", "Packing List", "", "")]
        Melteza_PackingList = 801,
    
        [DescriptionWithValue("Melteza/Melteza_SO_PackingList", "Packing List", "", "")]
        Melteza_SO_PackingList = 802,  

        /// <summary>
        /// Member 851 stands alone between the 801–802 pair and the block starting at 901.
        /// </summary>
        [DescriptionWithValue("Zalrerex/Zalrerex_Equipment_Detail_Report", "Equipment Detail Report", "", "")]
        Zalrerex_Equipment_Detail_Report = 851,


        /// <summary>
        /// For 901 to 906 the folder segment differs from the prefix of the member names. Member
        /// 904's name ends in _2 while its path ends in _ItemDisc, so neither string can be derived
        /// from the other.
        /// </summary>
        [DescriptionWithValue("PeltaLix/Galranix_Inv_Annexure1", "Annexure-1", "", "")]
        Galranix_Inv_Annexure1 = 901,

        [DescriptionWithValue("PeltaLix/Galranix_Inv_Inr_Copy", "Export INR Copy", "", "")]
        Galranix_Inv_Inr_Copy = 902,

        [DescriptionWithValue("PeltaLix/Galranix_Inv_Export_Copy", "Inv Export Copy", "", "")]
        Galranix_Inv_Export_Copy = 903,

        [DescriptionWithValue("PeltaLix/Galranix_Inv_Inr_Copy_ItemDisc", "Export INR Copy Item Disc", "", "")]
        Galranix_Inv_Inr_Copy_2 = 904,

        [DescriptionWithValue("PeltaLix/Galranix_inv_packing_List", "Packing List Inv", "", "")]
        Galranix_inv_packing_List = 905,

        [DescriptionWithValue("PeltaLix/Galranix_inv_Bill_To_Ship_to_BCY", "invoice", "", "")]
        Galranix_inv_Bill_To_Ship_to_BCY = 906,

        /// <summary>
        /// Member 1001 stands alone, and the next block starts at 1051 rather than at a round
        /// hundred.
        /// </summary>
        [DescriptionWithValue("Melbetro/DespatchNote", "Packing Slip", "", "")]
        Melbetro_DespatchNote = 1001,

        [DescriptionWithValue("Jallemex/DC", "Delivery Challan", "", "")]
        Jallemex_DC = 1051,

        /// <summary>
        /// Members 1052 and 1053 pass their own path name segment, which equals the member name, as
        /// the display argument instead of a spaced title.
        /// </summary>
        [DescriptionWithValue("Jallemex/Jallemex_Engineers_spredsheet_123", "Jallemex_Engineers_spredsheet_123", "", "")]
        Jallemex_Engineers_spredsheet_123 = 1052,

        [DescriptionWithValue("Jallemex/Jallemex_Engineer_IGST_LUT", "Jallemex_Engineer_IGST_LUT", "", "")]
        Jallemex_Engineer_IGST_LUT = 1053,

        [DescriptionWithValue("Jallemex/Jallemex_Service_Report", "Service Report", "", "")]
        Jallemex_Service_Report = 1054,

        [DescriptionWithValue("SolbeTor/Estimate", "Estimate", "", "")]
        SolbeTor_Estimate = 1101,

        [DescriptionWithValue("SolbeTor/Invoice", "Invoice", "", "")]
        SolbeTor_Invoice = 1102,

        [DescriptionWithValue("SolbeTor/Sales_order", "Sales Order", "", "")]
        SolbeTor_Sales_Order = 1103,

        [DescriptionWithValue("Jalvitro/Jalvitro_Books_Merged_PO", "Purchase Order", "", "")]
        Jalvitro_Books_Merged_PO = 1201,

        [DescriptionWithValue("Jalvitro/Jalvitro_CRM_Dispatch_Shortfall_Module", "Shortfall List", "", "")]
        Jalvitro_CRM_Dispatch_Shortfall_Module = 1202,

        /// <summary>
        /// Member 1203 reuses 1202's path but has a different display text. Here the path is shared
        /// while the display text is what distinguishes the two.
        /// </summary>
        [DescriptionWithValue("Jalvitro/Jalvitro_CRM_Dispatch_Shortfall_Module", "Free Issue/Sample", "", "")]
        Jalvitro_CRM_Dispatch_Free_Issue_sample_module = 1203,

        [DescriptionWithValue("MelleVan/ExpReport", "Expense Report", "", "")]
        MelleVan_ExpReport = 1301,

        [DescriptionWithValue("Hornbill/Hornbill_Commercial_Invoice", "Commercial Invoice", "", "")]
        Hornbill_Commercial_Invoice = 1401,

        [DescriptionWithValue("Hornbill/Hornbill_Packing_List", "Packing List", "", "")]
        Hornbill_Packing_List = 1402,

        [DescriptionWithValue("Hornbill/Hornbill_Tax_Invoice", "Tax Invoice", "", "")]
        Hornbill_Tax_Invoice = 1403,

        [DescriptionWithValue("Hornbill/Hornbill_Commercial_Invoice_BEL", "Commercial Invoice", "", "")]
        Hornbill_Commercial_Invoice_BEL = 1404,


        /// <summary>
        /// Members 1501 to 1504 share one folder, but 1505 continues the count under a different
        /// folder. A number's block does not by itself imply a folder.
        /// </summary>
        [DescriptionWithValue("QuaviLia/Mivalin_Invoice", "Invoice", "", "")]
        Mivalin_Invoice = 1501,

        [DescriptionWithValue("QuaviLia/Mivalin_Estimate", "Estimate", "", "")]
        Mivalin_Estimate = 1502,

        [DescriptionWithValue("QuaviLia/Mivalin_CreditNote", "Credit Note", "", "")]
        Mivalin_CreditNote = 1503,

        [DescriptionWithValue("QuaviLia/Mivalin_Shipment", "Shipment", "", "")]
        Mivalin_Shipment = 1504,


        [DescriptionWithValue("EvveNo/AMD_Tax_Invoice", "Invoice", "", "")]
        AMD_Tax_Invoice = 1505,

        /// <summary>
        /// This block starts at 1600 rather than 1601. Members 3000, 3100, 3200, 3600, 3800, 4000,
        /// 4500, 4600 and 4700 likewise sit on round numbers.
        /// </summary>
        [DescriptionWithValue("BririVo/Cardio_Invoice_Shipping_Address", "Invoice", "", "")]
        Cardio_Invoice_Shipping_Address = 1600,

        [DescriptionWithValue("BririVo/DC_A4_Shipping_Address", "DC", "", "")]
        DC_A4_Shipping_Address = 1601,

        [DescriptionWithValue("BririVo/DC_Shipping_Address", "DC", "", "")]
        DC_Shipping_Address = 1602,

        /// <summary>
        /// Members 1701 to 1705 share one folder and the display text Invoice, and each names a
        /// different path.
        /// </summary>
        [DescriptionWithValue("SELLETRO/SELLETRO_Tax_Invoice", "Invoice", "", "")]
        SELLETRO_Tax_Invoice = 1701,

        [DescriptionWithValue("SELLETRO/SELLETRO_Tax_Invoice_BW_Green", "Invoice", "", "")]
        SELLETRO_Tax_Invoice_BW_Green = 1702,

        [DescriptionWithValue("SELLETRO/SELLETRO_Tax_Invoice_Kylas", "Invoice", "", "")]
        SELLETRO_Tax_Invoice_Kylas = 1703,

        [DescriptionWithValue("SELLETRO/SELLETRO_Tax_Invoice_Sell_do", "Invoice", "", "")]
        SELLETRO_Tax_Invoice_Sell_do = 1704,

        [DescriptionWithValue("SELLETRO/SELLETRO_Tax_Invoice_BW_Advertising", "Invoice", "", "")]
        SELLETRO_Tax_Invoice_BW_Advertising = 1705,

        [DescriptionWithValue("Belralor/Belralor_Package", "Package", "", "")]
        Belralor_Package = 1801,

        [DescriptionWithValue("DorraRia/DorraRia_Invoice", "Invoice", "", "")]
        DorraRia_Invoice = 1901,

        [DescriptionWithValue("DorraRia/DorraRia_So", "Sales Order", "", "")]
        DorraRia_So = 1902,

        [DescriptionWithValue("DorraRia/DorraRia_Estimate", "Estimate", "", "")]
        DorraRia_Estimate = 1903,

        [DescriptionWithValue("Galmebex/Galmebex_Tax_Invoice", "Tax Invoice", "", "")]
        Galmebex_Tax_Invoice = 2001,

        [DescriptionWithValue("PrivoVia/Fenlalio_Export_INR_Copy_Invoice", "Tax Invoice", "", "")]
        Fenlalio_Export_INR_Copy_Invoice = 2101,

        [DescriptionWithValue("PrivoVia/Fenlalio_tax_Invoice", "Tax Invoice", "", "")]
        Fenlalio_tax_Invoice = 2102,

        [DescriptionWithValue("PELROLIN/PELROLIN_Tax_invoice", "Tax Invoice", "", "")]
        PELROLIN_Tax_invoice = 2201,

        [DescriptionWithValue("PELROLIN/PELROLIN_Delivery_Challan", "Delivery Challan", "", "")]
        PELROLIN_Delivery_Challan = 2202,

        [DescriptionWithValue("SysaRo/SysaRo_Invoice_Print", "Invoice", "", "")]
        SysaRo_Invoice_Print = 2301,

        [DescriptionWithValue("ValriRex/ValriRex_TCT_Saw_Blade", "Print CRM Invoice", "", "")]
        ValriRex_TCT_Saw_Blade = 2401,

        [DescriptionWithValue("ValriRex/ValriRex_Packing_List", "Packing list", "", "")]
        ValriRex_Packing_List = 2402,

        [DescriptionWithValue("ValriRex/ValriRex_CRM_Quotes", "Quotes", "", "")]
        ValriRex_CRM_Quotes = 2403,

        [DescriptionWithValue("ValriRex/ValriRex_Payment_Made", "Payment Made", "", "")]
        ValriRex_Payment_Made = 2404,

        [DescriptionWithValue("ValriRex/ValriRex_CRM_Quotes_uom", "Quotes", "", "")]
        ValriRex_CRM_Quotes_uom = 2405,

        [DescriptionWithValue("BelnoVex/BelnoVex_PDCCheque", "PDC Cheque", "", "")]
        BelnoVex_PDCCheque = 2501,

        [DescriptionWithValue("Alredex/Alredex_Taxinvoice_INRCopy", "Invoice", "", "")]
        Alredex_Taxinvoice_INRCopy = 2601,

        [DescriptionWithValue("LanriNo/DRC_Hardware_Tax_Invoice", "Invoice", "", "")]
        DRC_Hardware_Tax_Invoice = 2701,

        [DescriptionWithValue("CalroVel/CalroVel_Tax_Invoice", "Invoice", "", "")]
        CalroVel_Tax_Invoice = 2801,

        [DescriptionWithValue("CalroVel/CalroVel_SO", "SO", "", "")]
        CalroVel_SO = 2802,

        [DescriptionWithValue("IxteVik/Health_pm", "Paymate Made", "", "")]
        Health_pm = 2901,

        [DescriptionWithValue("BriviLia/Brirator_Tax_Invoice", "Tax Invoice", "", "")]
        Brirator_Tax_Invoice = 3000,

        /// <summary>
        /// Member 3100's name is a bare word with no prefix, so it reads like a generic member
        /// while its path points into a single folder used by no other member.
        /// </summary>
        [DescriptionWithValue("ZaldaNia/Estimate", "Quotes", "", "")]
        Estimate = 3100,

        [DescriptionWithValue("CalnoRia/Export_Invoice", "Export Invoice", "", "")]
        Export_Invoice = 3200,

        [DescriptionWithValue("CalnoRia/Landenix_Tradres_Export_INR_copy", "Export Invoice", "", "")]
        Landenix_Tradres_Export_INR_copy = 3201,


        [DescriptionWithValue("JALNEVIO/Lanvodor_Delivery_Challan", "DC", "", "")]
        Lanvodor_Delivery_Challan = 3301,


        [DescriptionWithValue("MelraTec/MelraTec_Packet_List", "salesorder", "", "")]
        MelraTec_Packet_List = 3401,

        [DescriptionWithValue("DaldeRex/KH_invoice", "Invoice", "", "")]
        KH_invoice = 3501,

        [DescriptionWithValue("DaldeRex/KH_bill", "Bill", "", "")]
        KH_bill = 3502,


        [DescriptionWithValue("AlveLin/Quotation", "Quotation", "", "")]
        ZALRAVEX_Quotation = 3600,

        [DescriptionWithValue("AlveLin/ZALRAVEX_Tax_Invoice", "Invoice", "", "")]
        ZALRAVEX_Tax_Invoice = 3601,

        /// <summary>
        /// Members 3701 and 3702 pass lowercase, underscore-joined strings as the display argument,
        /// unlike the spaced titles used elsewhere.
        /// </summary>
        [DescriptionWithValue("ZalraRia/QC_test", "cm_qc_test", "", "")]
        ZalraRia_QC_test = 3701,

        [DescriptionWithValue("ZalraRia/Ghee_Report", "cm_ghee_report", "", "")]
        ZalraRia_Ghee_Report = 3702,

        [DescriptionWithValue("DalraVel/GC_Tax_Invoice", "Invoice", "", "")]
        GC_Tax_Invoice = 3800,

        [DescriptionWithValue("BelnoNo/ALMEVIK_Tax_Invoice", "Invoice", "", "")]
        ALMEVIK_Tax_Invoice = 4000,

        [DescriptionWithValue("SyriDex/Sellabex_Tax_Invoice", "Invoice", "", "")]
        Sellabex_Tax_Invoice = 4500,

        [DescriptionWithValue("CyneFen/CYTAVO_Tax_Invoice_With_Line", "Invoice", "", "")]
        CYTAVO_Tax_Invoice_With_Line = 4600,

        [DescriptionWithValue("CyneFen/CYTAVO_Tax_Invoice", "Invoice", "", "")]
        CYTAVO_Tax_Invoice = 4601,

        /// <summary>
        /// This is the highest assigned number. Because members are listed in strictly ascending
        /// order, adding a new member at the end with a larger number keeps that order and leaves
        /// every existing value unchanged.
        /// </summary>
        [DescriptionWithValue("TalroFen/Agile_Tax_Invoice", "Invoice", "", "")]
        Agile_Tax_Invoice = 4700,
    }
}
