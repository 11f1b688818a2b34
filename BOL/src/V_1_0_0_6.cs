/*
 * Returns, as a string, a SQL Server script that creates the SMSFiles table with an identity
 * primary key and nullable columns, doing nothing when that user table already exists.
 */
using System;
using System.Data.SqlClient;

namespace BOL
{
    public class V_1_0_0_6
    {
        static public string CreateTable_SMSFiles()
        {
            // String.Format gets no arguments here, so any brace later added to the script must be
            // doubled or the call throws FormatException.
            return String.Format(@"

/****** Object:  Table [dbo].[SMSFiles]    Script Date: 11/28/2016 12:37:05 ******/
SET ANSI_NULLS ON

SET QUOTED_IDENTIFIER ON

IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SMSFiles]') AND type in (N'U'))
BEGIN
CREATE TABLE [dbo].[SMSFiles](
	[FilesId] [int] IDENTITY(1,1) NOT NULL,
	[ClientId] [int] NULL,
	[FileName] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[FileExtention] [varchar](10) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[FileType] [int] NULL,
	[UploadTime] [datetime] NULL,
	[eStatus] [int] NULL,
 CONSTRAINT [PK_SMSFiles] PRIMARY KEY CLUSTERED 
(
	[FilesId] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)
)
END
");

        }
    }
}
