/*
 * Defines an Entity Framework code-based migration that adds storage for deleted orders: a parent
 * table, dbo.ellatra_order_delete, plus four child tables for line items, combo items, history and
 * payments, each linked to the parent by OID. Up builds the five tables with their keys, foreign
 * keys and indexes. Down takes the same schema apart in reverse: constraints first, then indexes,
 * then tables. Every table carries the same audit columns: CreatedByID and UpdatedByID point at
 * dbo.ellatra_users, and there are two nullable dates and two optional display names. Applying and
 * then reverting this migration leaves users and employees untouched but discards every row stored
 * in the five tables.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public sealed partial class Migrations_Add_OrderDelete : DbMigration
    {
        /// <summary>
        /// Up creates five tables. The four child tables each have a required OID that points at
        /// dbo.ellatra_order_delete, so a child row cannot exist without its deleted order. No foreign
        /// key here sets cascadeDelete, so a row in dbo.ellatra_order_delete cannot be deleted while
        /// any detail, combine, history or payment row still points at it. The children must be
        /// removed first.
        /// </summary>
        public override void Up()
        {
            // These are the combo rows of a deleted order. Their OID foreign key needs
            // dbo.ellatra_order_delete, which is created by the next call. ItemID is nvarchar(255)
            // here but int in dbo.ellatra_order_delete_detail, so matching the two needs a conversion.
            // Columns marked unicode: false are varchar, so text outside the collation's code page
            // may not survive. CreatedByName and UpdatedByName are nvarchar(128), and PromoNote is
            // nvarchar(max).
            CreateTable(
                "dbo.ellatra_order_delete_detail_combine",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(nullable: false),
                        ComboID = c.Int(nullable: false),
                        ComboName = c.String(maxLength: 255, unicode: false),
                        GroupItemID = c.Int(nullable: false),
                        ItemID = c.String(maxLength: 255),
                        PromoID = c.String(maxLength: 255, unicode: false),
                        ItemName = c.String(maxLength: 255, unicode: false),
                        ItemSNID = c.Int(nullable: false),
                        ItemSN = c.String(maxLength: 255, unicode: false),
                        UnitID = c.String(maxLength: 255, unicode: false),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Total = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Discount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Subtotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CommissionRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CommissionPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        OriginPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Note = c.String(maxLength: 250, unicode: false),
                        ColorID = c.String(maxLength: 50, unicode: false),
                        Special = c.Int(nullable: false),
                        Inventory = c.String(maxLength: 255, unicode: false),
                        PromoNote = c.String(),
                        Index = c.Int(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(),
                        CreatedByName = c.String(maxLength: 128),
                        UpdatedByName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_order_delete", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // This is the parent table. CreatedByID and UpdatedByID are non-nullable and point at
            // dbo.ellatra_users, so every row needs an existing user for both, with no null to fall
            // back on. Money columns are decimal(18,2), which allows at most 16 digits before the
            // point and two after, so 12.345 cannot be stored exactly.
            CreateTable(
                "dbo.ellatra_order_delete",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        LocationID = c.Int(nullable: false),
                        CustomerName = c.String(maxLength: 255, unicode: false),
                        CustomerAddress = c.String(maxLength: 255, unicode: false),
                        P_Delivery = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Total = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Surplus = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Deposit = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Discount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        DiscountPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        DiscountType = c.Single(nullable: false),
                        Note = c.String(maxLength: 250, unicode: false),
                        TableNumber = c.String(maxLength: 50, unicode: false),
                        Status = c.Int(nullable: false),
                        Inventory = c.String(maxLength: 255, unicode: false),
                        IPay = c.Int(nullable: false),
                        DiscountCode = c.String(),
                        CampaignCode = c.String(),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(),
                        CreatedByName = c.String(maxLength: 128),
                        UpdatedByName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // These are the line items of a deleted order. Note is limited to 100 characters here
            // but 250 in the combine table, so copying a combine note across can exceed it.
            // EmployeeID is required and must match a row in dbo.ellatra_employee. TaxRate and
            // CommissionRate keep only two decimals, so a rate held as 7.5 survives but 0.075
            // loses its third digit.
            CreateTable(
                "dbo.ellatra_order_delete_detail",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(nullable: false),
                        ComboID = c.Int(nullable: false),
                        ComboName = c.String(maxLength: 255, unicode: false),
                        ProductID = c.Int(nullable: false),
                        ItemID = c.Int(nullable: false),
                        PromoID = c.String(maxLength: 255, unicode: false),
                        GroupItemID = c.Int(nullable: false),
                        UnitID = c.String(maxLength: 255, unicode: false),
                        ItemName = c.String(maxLength: 255, unicode: false),
                        ItemSNID = c.Int(nullable: false),
                        ItemSN = c.String(maxLength: 255, unicode: false),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        QuantityBonus = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Total = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Discount = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Subtotal = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        TaxPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CommissionRate = c.Decimal(nullable: false, precision: 18, scale: 2),
                        CommissionPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        OriginPrice = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Note = c.String(maxLength: 100, unicode: false),
                        ColorID = c.String(maxLength: 50, unicode: false),
                        EmployeeID = c.Int(nullable: false),
                        Special = c.Int(nullable: false),
                        Inventory = c.String(maxLength: 255, unicode: false),
                        IsExpand = c.Boolean(nullable: false),
                        IsSpecialPromo = c.Boolean(nullable: false),
                        Index = c.Int(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(),
                        CreatedByName = c.String(maxLength: 128),
                        UpdatedByName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeID)
                .ForeignKey("dbo.ellatra_order_delete", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.EmployeeID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // These are the history rows. EmployeeFromID is required and must match a row in
            // dbo.ellatra_employee.
            CreateTable(
                "dbo.ellatra_order_delete_detail_history",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(nullable: false),
                        EmployeeFromID = c.Int(nullable: false),
                        Quantity = c.Decimal(nullable: false, precision: 18, scale: 2),
                        ComboID = c.Int(nullable: false),
                        ComboName = c.String(maxLength: 255, unicode: false),
                        ProductID = c.Int(nullable: false),
                        ItemID = c.Int(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(),
                        CreatedByName = c.String(maxLength: 128),
                        UpdatedByName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_employee", t => t.EmployeeFromID)
                .ForeignKey("dbo.ellatra_order_delete", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.EmployeeFromID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
            // These are the payment rows of a deleted order, and one order can have several.
            // MoneyCardTypeID is a plain required int with no foreign key, so the database accepts
            // any integer there. The same holds for LocationID in the parent and for ComboID,
            // ProductID and ItemID in the children. Debt is a non-nullable bit, so each row must
            // state true or false. Code and Ref are varchar(255). Price follows the decimal(18,2)
            // rule of the other money columns. As in every table here, the OID, CreatedByID and
            // UpdatedByID columns each get their own index.
            CreateTable(
                "dbo.ellatra_order_delete_payment",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        OID = c.Int(nullable: false),
                        MoneyCardTypeID = c.Int(nullable: false),
                        Price = c.Decimal(nullable: false, precision: 18, scale: 2),
                        Code = c.String(maxLength: 255, unicode: false),
                        Ref = c.String(maxLength: 255, unicode: false),
                        Debt = c.Boolean(nullable: false),
                        CreatedByID = c.String(nullable: false, maxLength: 128),
                        CreatedDate = c.DateTime(),
                        UpdatedByID = c.String(nullable: false, maxLength: 128),
                        UpdatedDate = c.DateTime(),
                        CreatedByName = c.String(maxLength: 128),
                        UpdatedByName = c.String(maxLength: 128),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.ellatra_users", t => t.CreatedByID)
                .ForeignKey("dbo.ellatra_order_delete", t => t.OID)
                .ForeignKey("dbo.ellatra_users", t => t.UpdatedByID)
                .Index(t => t.OID)
                .Index(t => t.CreatedByID)
                .Index(t => t.UpdatedByID);
            
        }
        
        /// <summary>
        /// Reverses Up. It removes the sixteen foreign keys, then the sixteen indexes, one per
        /// foreign-key column, and then the five tables. Every row in these tables is lost, and
        /// nothing is copied elsewhere first. If Up is changed to add a column constraint or an
        /// index, Down needs a matching drop. Otherwise a later Up run would collide with the
        /// leftover object, or a DropTable could fail on a constraint that is still in place.
        /// </summary>
        public override void Down()
        {
            // Foreign keys go first. Once all sixteen are gone, no table depends on another, so
            // the tables can be dropped in any order. The kept tables dbo.ellatra_users and
            // dbo.ellatra_employee are then no longer referenced.
            DropForeignKey("dbo.ellatra_order_delete_detail_combine", "UpdatedByID", "dbo.ellatra_users");
            // Each call names the dependent table, the dependent column and the principal table,
            // and Entity Framework builds the constraint name from those three. They must
            // therefore match the arguments of the ForeignKey call in Up exactly. Otherwise the
            // drop looks for a constraint that does not exist and the migration fails.
            DropForeignKey("dbo.ellatra_order_delete", "UpdatedByID", "dbo.ellatra_users");
            // The payment table's three constraints are removed together, starting with its
            // UpdatedByID link to users.
            DropForeignKey("dbo.ellatra_order_delete_payment", "UpdatedByID", "dbo.ellatra_users");
            // After this, payment rows are no longer tied to a parent order. The payment table
            // itself stays until its DropTable further down.
            DropForeignKey("dbo.ellatra_order_delete_payment", "OID", "dbo.ellatra_order_delete");
            DropForeignKey("dbo.ellatra_order_delete_payment", "CreatedByID", "dbo.ellatra_users");
            // The history table has four constraints, one more than payment, because
            // EmployeeFromID also points at dbo.ellatra_employee.
            DropForeignKey("dbo.ellatra_order_delete_detail_history", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_delete_detail_history", "OID", "dbo.ellatra_order_delete");
            // Only the reference is dropped. The dbo.ellatra_employee table and its rows are left
            // as they are.
            DropForeignKey("dbo.ellatra_order_delete_detail_history", "EmployeeFromID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_order_delete_detail_history", "CreatedByID", "dbo.ellatra_users");
            // The detail table is next, with four constraints: the two user links, the employee
            // link and the link to its parent order.
            DropForeignKey("dbo.ellatra_order_delete_detail", "UpdatedByID", "dbo.ellatra_users");
            // This removes the detail table's dependency on the parent. Together with the payment
            // and history OID drops above, only the combine table still references
            // dbo.ellatra_order_delete at this point.
            DropForeignKey("dbo.ellatra_order_delete_detail", "OID", "dbo.ellatra_order_delete");
            // This is the detail table's counterpart to the history table's EmployeeFromID link.
            DropForeignKey("dbo.ellatra_order_delete_detail", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_order_delete_detail", "CreatedByID", "dbo.ellatra_users");
            // Dropping this constraint is what lets dbo.ellatra_order_delete be dropped ahead of the
            // combine table below.
            DropForeignKey("dbo.ellatra_order_delete_detail_combine", "OID", "dbo.ellatra_order_delete");
            // With this and the UpdatedByID drop near the top, the parent table has no outgoing
            // constraints left.
            DropForeignKey("dbo.ellatra_order_delete", "CreatedByID", "dbo.ellatra_users");
            // This is the last of the sixteen foreign keys. All later steps work on tables that
            // neither reference nor are referenced by another table.
            DropForeignKey("dbo.ellatra_order_delete_detail_combine", "CreatedByID", "dbo.ellatra_users");
            // Indexes are identified by table and column list, from which Entity Framework derives
            // the index name. Each array must list the same column as the matching Index call in
            // Up.
            DropIndex("dbo.ellatra_order_delete_payment", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_delete_payment", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_delete_payment", new[] { "OID" });
            // The history table has four indexes: OID, EmployeeFromID and the two user columns.
            DropIndex("dbo.ellatra_order_delete_detail_history", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_delete_detail_history", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_delete_detail_history", new[] { "EmployeeFromID" });
            DropIndex("dbo.ellatra_order_delete_detail_history", new[] { "OID" });
            // The detail table also has four indexes, matching its four foreign-key columns.
            DropIndex("dbo.ellatra_order_delete_detail", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_delete_detail", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_delete_detail", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_order_delete_detail", new[] { "OID" });
            // The parent has only the two user-column indexes. It has no OID column, because the
            // children point at its Id primary key, and that key's index goes away with the table.
            DropIndex("dbo.ellatra_order_delete", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_delete", new[] { "CreatedByID" });
            // The combine table's three indexes come last, mirroring how it came first in Up.
            DropIndex("dbo.ellatra_order_delete_detail_combine", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_delete_detail_combine", new[] { "CreatedByID" });
            // OID is the combine table's last index. Each of the five tables now holds only its
            // primary key.
            DropIndex("dbo.ellatra_order_delete_detail_combine", new[] { "OID" });
            // Dropping a table deletes all of its rows. Any deleted-order payments recorded here
            // cannot be recovered by running Up again.
            DropTable("dbo.ellatra_order_delete_payment");
            // History rows go next. Nothing references this table any more, so the order among
            // these drops no longer matters.
            DropTable("dbo.ellatra_order_delete_detail_history");
            // The detail table is dropped before the parent, but after the constraint drops above
            // the parent could just as well have gone first.
            DropTable("dbo.ellatra_order_delete_detail");
            // This works even though dbo.ellatra_order_delete_detail_combine still exists, because its
            // OID constraint was dropped above.
            DropTable("dbo.ellatra_order_delete");
            // The combine table is dropped last. That works because its OID constraint to the
            // parent and its user constraints were all removed earlier.
            DropTable("dbo.ellatra_order_delete_detail_combine");
        }
    }
}
