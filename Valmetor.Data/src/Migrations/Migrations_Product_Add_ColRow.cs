/*
 * Adds three required integer columns, Col, Row and Page, to the product table. Down drops them in
 * reverse order.
 */
namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Product_Add_ColRow : DbMigration
    {
        public override void Up()
        {
            // No defaultValue is given for these non-nullable columns. On SQL Server, EF's
            // generator fills rows that already exist with the CLR default of 0.
            AddColumn("dbo.ellatra_product", "Col", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_product", "Row", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_product", "Page", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_product", "Page");
            DropColumn("dbo.ellatra_product", "Row");
            DropColumn("dbo.ellatra_product", "Col");
        }
    }
}
