CREATE TABLE [dbo].[UHFReader] (
    [DepartID] int NOT NULL,
    [ComMode] int NOT NULL,
    [Type] int NOT NULL,
    [Address] int NOT NULL,
    [ComPort] int NOT NULL,
    [ClientIP] nvarchar(15) NOT NULL,
    [ClientPort] int NOT NULL,
    [HostIP] nvarchar(15) NOT NULL,
    [HostPort] int NOT NULL,
    [SubnetMask] nvarchar(15) NOT NULL,
    [Gateway] nvarchar(15) NOT NULL,
    [MacAddress] nvarchar(17) NOT NULL,
    [DeviceID] int NOT NULL,
    [Enabled] bit NOT NULL
)
GO
