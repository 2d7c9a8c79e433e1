/*
 * An Entity Framework 6 code-based migration whose Up creates the dbo.ellatra_order_detail_combine
 * table and whose Down removes it again. The table holds order detail rows: quantity, price text,
 * decimal amounts, sort order, ad fields and audit timestamps. It links to orders through OID and
 * to users through CreatedByID and UpdatedByID. The partial designer half of the class supplies
 * the migration Id and a Target string read from the class's resources.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_CombineTable : DbMigration
    {
        /// <summary>
        /// dbo.ellatra_users and dbo.ellatra_order must already exist, since the new table references both.
        /// </summary>
        public override void Up()
        {
            // OID is nullable, so a row may exist without an order; the foreign key to
            // dbo.ellatra_order only checks non-null values. The decimal columns keep two places, so
            // 12.345 is stored as 12.35.
            CreateTable(
                "dbo.ellatra_order_detail_combine",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(),
                        num = c.Int(nullable: false),
                        Name2 = c.String(),
                        Img2 = c.String(maxLength: 255),
                        price = c.String(),
                        cost_price = c.String(),
                        product_id = c.String(maxLength: 255),
                        product_name = c.String(maxLength: 255),
                        m_price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        sell_out_price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TotalMoney = c.Decimal(nullable: false, precision: 18, scale: 2),
                        productCostPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        sort = c.Single(nullable: false),
                        adname = c.String(maxLength: 250),
                        adurl = c.String(maxLength: 50),
                        IsMoved = c.Int(nullable: false),
                        statu = c.String(),
                        createtime = c.DateTime(),
                        updatetime = c.DateTime(),
                        CreatedByID = c.String(maxLength: 128),
                        UpdatedByID = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_order", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
        }
        
        /// <summary>
        /// Rolling back deletes every row of dbo.ellatra_order_detail_combine along with the table.
        /// </summary>
        public override void Down()
        {
            // Down runs Up in reverse. Foreign keys go first, then the indexes on the same
            // columns, then the table. Each call names its column exactly as Up declares it, so
            // renaming a column in Up means renaming it in the matching call here.
            DropForeignKey("dbo.ellatra_order_detail_combine", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_detail_combine", "OID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_order_detail_combine", "CreatedByID", "dbo.ellatra_users");
            // With only a column array given, Entity Framework works out the default index name
            // from the column, so this targets IX_UpdatedByID, the name Up's Index call produced.
            DropIndex("dbo.ellatra_order_detail_combine", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_detail_combine", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_detail_combine", new[] { "OID" });
            // The table is dropped last, after its constraints and indexes are gone.
            DropTable("dbo.ellatra_order_detail_combine");
        }
    }
}
