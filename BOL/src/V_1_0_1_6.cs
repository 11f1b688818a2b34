/*
 * Returns SQL Server script text that creates the DisplaySchedule table, whose rows pair a display
 * id and day value with on and off times.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace BOL
{
    public class V_1_0_1_6
    {
        public static string CreateTable_DisplaySchedule()
        {
            // Because of the sys.objects check on a type U object, a second run creates nothing; a
            // single brace added to this text would make String.Format throw.
            return String.Format(@"

/****** Object:  Table [dbo].[DisplaySchedule]    Script Date: 02/03/2017 09:59:33 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[DisplaySchedule]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[DisplaySchedule](
	[DisplayScheduleId] [int] IDENTITY(1,1) NOT NULL,
	[DisplayId] [int] NULL,
	[eScheduleDay] [int] NULL,
	[OnTime] [time](7) NULL,
	[OffTime] [time](7) NULL,
 CONSTRAINT [PK_DisplaySchedule] PRIMARY KEY CLUSTERED 
(
	[DisplayScheduleId] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)
)
END
");

        }
    }


}
