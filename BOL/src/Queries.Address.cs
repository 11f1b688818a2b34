/*
 * Builds reusable SQL text fragments for address data, which larger queries splice together as
 * strings. AddressJoin supplies the Address, Area, City, State and Country tables that every other
 * fragment here refers to, so it has to sit in the FROM clause of any query that uses them.
 * FullAddress adds select columns, AddressCondition and AddressMasterSearch add WHERE predicates,
 * and AddressGroupBy lists the matching grouping columns. The fragments carry no separators of
 * their own, and the caller must declare every parameter they name.
 */
using System;
using System.Web;

namespace BOL
{
    public partial class Queries
    {
        /// <summary>
        /// AddressFK is pasted straight into the ON clause, so it must be a column expression on
        /// the parent table, for example "Client.AddressId". Because every join is LEFT, parent
        /// rows with no address are kept and all the address columns come back NULL.
        /// </summary>
        static string AddressJoin(string AddressFK)
        {
            return
            @" LEFT JOIN Address   ON Address.AddressId    = " + AddressFK + @"
    LEFT JOIN Area      ON Area.AreaId          = Address.AreaId
    LEFT JOIN City      ON City.CityId          = Address.CityId
    LEFT JOIN State     ON State.StateId        = Address.StateId
    LEFT JOIN Country   ON Country.CountryId    = Address.CountryId ";
        }
        /// <summary>
        /// Has no leading comma, so the caller puts one before it. Address joins the non-empty
        /// Address1 and Address2 with ", " and keeps the trailing comma. FullAddress also adds the
        /// area, the city and " - " plus the area pincode. For Address1 "12 Main", an empty
        /// Address2, area "Park", city "Pune" and pincode 411001 it gives "12 Main, Park, Pune,  -
        /// 411001". State and country are not part of it.
        /// </summary>
        static string FullAddress()
        {
            return
            @"Address.Pincode,
    Address.Address1,
    Address.Address2,
    Address.Latitude,
    Address.Longitude,

    Area.AreaName,
    Area.Pincode as AreaPincode,

    City.CityId,
    City.CityName,

    State.StateName,
    State.StateId,

    Country.CountryName,
    Country.CountryId,
    Country.CurrencyCode,
    Case When Address.Address1 Is NULL Or Address.Address1 = '' Then '' Else Address.Address1 + ', ' End
    + Case When Address.Address2 Is NULL Or Address.Address2 = '' Then '' Else Address.Address2 + ', ' End As Address,

    Case When Address.Address1 Is NULL Or Address.Address1 = '' Then '' Else Address.Address1 + ', ' End
    + Case When Address.Address2 Is NULL Or Address.Address2 = '' Then '' Else Address.Address2 + ', ' End
    + Case When Area.AreaName Is NULL Or Area.AreaName = '' Then '' Else Area.AreaName + ', ' End
    + Case When City.CityName Is NULL Or City.CityName = '' Then '' Else City.CityName + ', ' End
    + Case When Area.Pincode  Is NULL Or Area.Pincode = '' Then '' Else ' - ' + Convert(varchar, Area.Pincode) End As FullAddress ";
        }
        static string AddressMasterSearch()
        {
            return
            @" OR Address.Pincode	 LIKE '%' + @MasterSearch +'%'
                  OR Address.Address1	 LIKE '%' + @MasterSearch +'%'
                  OR Address.Address2	 LIKE '%' + @MasterSearch +'%'
                  OR Area.AreaName	     LIKE '%' + @MasterSearch +'%'
                  OR City.CityName	     LIKE '%' + @MasterSearch +'%'
                  OR State.StateName	 LIKE '%' + @MasterSearch +'%'
                  OR Country.CountryName LIKE '%' + @MasterSearch +'%' ";
        }
        static string AddressCondition()
        {
            return
            @" AND	(@AddressId	            IS NULL OR Address.AddressId	    = @AddressId)
	AND	(@AreaId	            IS NULL OR Area.AreaId	            = @AreaId)
	AND	(@CityId	            IS NULL OR City.CityId	            = @CityId)
    AND (@StateId	            IS NULL OR State.StateId	        = @StateId)
    AND (@CountryId	            IS NULL OR Country.CountryId	    = @CountryId)

	AND (@AreaName		        IS NULL OR Area.AreaName	        = @AreaName)
	AND (@Pincode			    IS NULL OR Address.Pincode			= @Pincode
                                        OR Area.Pincode	            = @Pincode)
    AND (@CityName		        IS NULL OR City.CityName	        = @CityName)
    AND (@StateName		        IS NULL OR State.StateName	        = @StateName)
    AND (@CountryName		    IS NULL OR Country.CountryName	    = @CountryName) ";
        }
        /// <summary>
        /// Holds the plain columns of FullAddress, so grouped queries can select that fragment. Its
        /// computed Address and FullAddress expressions use only these grouped columns.
        /// </summary>
        static string AddressGroupBy()
        {
            return
            @"Address.Address1,
    Address.Address2,
    Address.Pincode,
    Address.Latitude,
    Address.Longitude,

    Area.AreaName,
    Area.Pincode,

    City.CityId,
    City.CityName,

    State.StateName,
    State.StateId,

    Country.CountryName,
    Country.CountryId,
    Country.CurrencyCode";
        }         
    }
}
