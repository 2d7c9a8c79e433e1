namespace Valmetor.Data.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class Migrations_First_Init_Table : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Creates the three agent tables with identity keys and no foreign keys; AgentId and
        /// ParentId are plain int columns that the database does not check.
        /// </summary>
        public override void Up()
        {
            // Unlike dbo.ellatra_customer, these names carry no TablePrefix.Key. ParentId and
            // HeaderId are non-nullable, so every row stores a number in them even when it has no
            // parent or header.
            CreateTable(
                "dbo.AgentWise",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AgentName = c.String(nullable: false, maxLength: 250),
                        Email = c.String(nullable: false, maxLength: 250),
                        Phone = c.String(nullable: false, maxLength: 250),
                        Address = c.String(nullable: false, maxLength: 250),
                        UserName = c.String(nullable: false, maxLength: 50),
                        PassWord = c.String(nullable: false, maxLength: 250),
                        OTP = c.String(maxLength: 50),
                        OTPDateTime = c.DateTime(),
                        GSTIN = c.String(),
                        PANNO = c.String(),
                        ReportingLevel = c.Int(nullable: false),
                        TDSPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TCSPercent = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ParentId = c.Int(nullable: false),
                        IsAgent = c.Boolean(nullable: false),
                        ResetCode = c.String(maxLength: 100),
                        ResetDateTme = c.DateTime(),
                        CreatedBy = c.String(maxLength: 250),
                        UpdatedBy = c.String(maxLength: 250),
                        CreatedOn = c.DateTime(nullable: false),
                        UpdatedOn = c.DateTime(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        ShowLowCommision = c.Boolean(nullable: false),
                        UserRole = c.Int(nullable: false),
                        WebPageStyle = c.Int(),
                        ExchangeType = c.Int(),
                        BalConfirmation = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CreditLimit = c.Decimal(nullable: false, precision: 18, scale: 2),
                        IsParent = c.Boolean(nullable: false),
                        City = c.String(maxLength: 250),
                        CustBookAccess = c.Int(nullable: false),
                        HeaderId = c.Int(nullable: false),
                        WhatsAppNo = c.String(maxLength: 20),
                    })
                .PrimaryKey(t => t.Id);
            
            // Nothing here keeps AgentId unique, so one agent can have several customization rows.
            CreateTable(
                "dbo.AgentWiseCustomization",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AgentId = c.Int(nullable: false),
                        LogoURL = c.String(maxLength: 250),
                        LogoURLDark = c.String(maxLength: 250),
                        FurtherURL = c.String(maxLength: 250),
                        BrandName = c.String(maxLength: 50),
                        ReceiptHeader = c.String(maxLength: 250),
                        FurtherNumbers = c.String(maxLength: 250),
                    })
                .PrimaryKey(t => t.Id);
            
            // Both message columns use the ntext store type. Language1 and Message1 are required,
            // while the second pair may be null.
            CreateTable(
                "dbo.AgentWiseMessage",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        AgentId = c.Int(nullable: false),
                        Language1 = c.Int(nullable: false),
                        Message1 = c.String(nullable: false, unicode: false, storeType: "ntext"),
                        Language2 = c.Int(),
                        Message2 = c.String(unicode: false, storeType: "ntext"),
                        RecieptHeading = c.Int(nullable: false),
                        MessageDisplayDuration = c.Int(nullable: false),
                        IsActive = c.Boolean(nullable: false),
                        CreatedDateTime = c.DateTime(),
                        EditedDateTime = c.DateTime(),
                        CreatedBy = c.String(nullable: false, maxLength: 128),
                        EditedBy = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        /// <summary>
        /// Drops the tables that Up creates, in reverse order. No foreign keys link them, so the
        /// order is not forced.
        /// </summary>
        public override void Down()
        {
            DropTable("dbo.AgentWiseMessage");
            DropTable("dbo.AgentWiseCustomization");
            DropTable("dbo.AgentWise");
        }
    }
}
