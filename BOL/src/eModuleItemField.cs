/*
 * Defines eModuleItemField, an int enum that gives each item field a fixed value and a
 * DescriptionAttribute caption. Values fall in three blocks, 0–26, 101–110 and 201–207, with
 * nothing defined between them. The type has no methods; captions are read from the attributes by
 * whatever code inspects the members.
 */
using System;
using System.ComponentModel;

namespace BOL
{
    /// <summary>
    /// Casting an integer from a gap, such as 27 or 150, gives a value that Enum.IsDefined rejects
    /// and ToString prints as digits.
    /// </summary>
    public enum eModuleItemField
    {
        /// <summary>
        /// CustomField is 0 and therefore equals default(eModuleItemField). An unassigned field of
        /// this type reads as CustomField.
        /// </summary>
        [System.ComponentModel.Description("Custom Field")]
        CustomField = 0,

        [System.ComponentModel.Description("Item Name")]
        ItemName = 1,

        [System.ComponentModel.Description("SKU")]
        SKU = 2,

        [System.ComponentModel.Description("HSN/SAC")]
        HSN_SAC = 3,

        /// <summary>
        /// The attribute is written in fully qualified form. The member named Description is an
        /// ordinary enum value with value 4 and is unrelated to the attribute type.
        /// </summary>
        [System.ComponentModel.Description("Description")]
        Description = 4,

        [System.ComponentModel.Description("Rate")]
        Rate = 5,

        [System.ComponentModel.Description("Brand")]
        Brand = 6,

        [System.ComponentModel.Description("Manufacturer")]
        Manufacturer = 7,

        [System.ComponentModel.Description("UPC")]
        UPC = 8,

        [System.ComponentModel.Description("EAN")]
        EAN = 9,

        [System.ComponentModel.Description("ISBN")]
        ISBN = 10,

        /// <summary>
        /// Several names here join words with underscores (Part_Number, Usage_Unit, Item_Type),
        /// while ItemName and SKU do not. The captions use spaces, and Usage_Unit's caption is
        /// "Usage unit" with a lower-case u.
        /// </summary>
        [System.ComponentModel.Description("Part Number")]
        Part_Number = 11,

        [System.ComponentModel.Description("Status")]
        Status = 12,

        [System.ComponentModel.Description("Product Type")]
        Product_Type = 13,

        [System.ComponentModel.Description("Account")]
        Account = 14,

        [System.ComponentModel.Description("Usage unit")]
        Usage_Unit = 15,

        [System.ComponentModel.Description("Purchase Description")]
        Purchase_Description = 16,

        [System.ComponentModel.Description("Purchase Rate")]
        Purchase_Rate = 17,

        [System.ComponentModel.Description("Item Type")]
        Item_Type = 18,

        [System.ComponentModel.Description("Purchase Account")]
        Purchase_Account = 19,

        [System.ComponentModel.Description("Inventory Account")]
        Inventory_Account = 20,

        [System.ComponentModel.Description("Reorder Point")]
        Reorder_Point = 21,

        [System.ComponentModel.Description("Vendor")]
        Vendor = 22,

        [System.ComponentModel.Description("Initial Stock")]
        Initial_Stock = 23,

        [System.ComponentModel.Description("Initial Stock Rate")]
        Initial_Stock_Rate = 24,

        [System.ComponentModel.Description("LOCATION")]
        LOCATION = 25,

        [System.ComponentModel.Description("DEPARTMENT")]
        DEPARTMENT = 26,

        /// <summary>
        /// The second block runs from Category_Name at 101 to Is_Combo_Product at 110. A new member
        /// in this block could take 111 without shifting anything.
        /// </summary>
        [System.ComponentModel.Description("Category Name")]
        Category_Name = 101,

        /// <summary>
        /// This caption has no spaces, "TrackSerialNumber", unlike the neighbouring "Track
        /// Batches". A caption match must use that exact spelling.
        /// </summary>
        [System.ComponentModel.Description("TrackSerialNumber")]
        TrackSerialNumber = 102,

        [System.ComponentModel.Description("Track Batches")]
        Track_Batches = 103,

        [System.ComponentModel.Description("Batch Reference#")]
        Batch_Reference = 104,

        [System.ComponentModel.Description("Manufacturer Batch#")]
        Manufacturer_Batch = 105,

        [System.ComponentModel.Description("Manufactured Date")]
        Manufactured_Date = 106,

        [System.ComponentModel.Description("Expiry Date")]
        Expiry_Date = 107,

        [System.ComponentModel.Description("Quantity In")]
        Quantity_In = 108,

        [System.ComponentModel.Description("Serial Numbers")]
        Serial_Numbers = 109,

        [System.ComponentModel.Description("Is Combo Product")]
        Is_Combo_Product = 110,

        /// <summary>
        /// The tax block starts with Exemption_Reason at 201. It then pairs intra-state and
        /// inter-state members for name (202/203), rate (204/205) and type (206/207).
        /// </summary>
        [System.ComponentModel.Description("Exemption Reason")]
        Exemption_Reason = 201,

        [System.ComponentModel.Description("Intra State Tax Name")]
        Intra_State_TaxName = 202,

        [System.ComponentModel.Description("Inter State Tax Name")]
        Inter_State_TaxName = 203,

        [System.ComponentModel.Description("Intra State Tax Rate")]
        Intra_State_TaxRate = 204,

        [System.ComponentModel.Description("Inter State Tax Rate")]
        Inter_State_TaxRate = 205,

        [System.ComponentModel.Description("Intra State Tax Type")]
        Intra_State_TaxType = 206,

        /// <summary>
        /// This last member has no trailing comma, so adding a member after it requires inserting
        /// one here.
        /// </summary>
        [System.ComponentModel.Description("Inter State Tax Type")]
        Inter_State_TaxType = 207
    }
}
