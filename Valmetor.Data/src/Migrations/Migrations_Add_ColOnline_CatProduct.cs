/*
 * Adds four non-nullable columns, one boolean and three integers, to both the category table and
 * the product table. Down removes the same eight columns, so applying and then rolling back leaves
 * both tables as they were before.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Migrations_Add_ColOnline_CatProduct : DbMigration
    {
        public override void Up()
        {
            // The category and product blocks are identical, with the same names, types and
            // nullability, so the two tables stay in step.
            AddColumn("dbo.ellatra_category", "StatusOnline", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_category", "OrderOnline", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_category", "RowOnline", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_category", "ColOnline", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_product", "StatusOnline", c => c.Boolean(nullable: false));
            AddColumn("dbo.ellatra_product", "OrderOnline", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_product", "RowOnline", c => c.Int(nullable: false));
            AddColumn("dbo.ellatra_product", "ColOnline", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            // Columns are dropped in the exact reverse of the order Up added them, product first
            // and category last, and each one Up created is dropped.
            DropColumn("dbo.ellatra_product", "ColOnline");
            DropColumn("dbo.ellatra_product", "RowOnline");
            DropColumn("dbo.ellatra_product", "OrderOnline");
            DropColumn("dbo.ellatra_product", "StatusOnline");
            DropColumn("dbo.ellatra_category", "ColOnline");
            DropColumn("dbo.ellatra_category", "RowOnline");
            DropColumn("dbo.ellatra_category", "OrderOnline");
            DropColumn("dbo.ellatra_category", "StatusOnline");
        }
    }
}
