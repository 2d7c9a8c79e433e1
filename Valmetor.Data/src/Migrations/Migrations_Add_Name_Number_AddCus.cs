/*
 * Adds seven string columns ending in "Number": four to the employee table and three to the
 * customer table. Down drops the same seven in the reverse of the order Up added them.
 */
namespace Valmetor.Data.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Migrations_Add_Name_Number_AddCus : DbMigration
    {
        public override void Up()
        {
            // c.String() gets no maxLength and no nullable argument, so each column is nullable
            // and has no length limit. Rows that already exist get null and need no default value.
            AddColumn("dbo.ellatra_employee", "FirstNameNumber", c => c.String());
            AddColumn("dbo.ellatra_employee", "LastNameNumber", c => c.String());
            AddColumn("dbo.ellatra_employee", "FullNameNumber", c => c.String());
            AddColumn("dbo.ellatra_employee", "NickNameNumber", c => c.String());
            // The customer table gets no NickNameNumber column, so Down drops only three customer
            // columns.
            AddColumn("dbo.ellatra_customer", "FirstNameNumber", c => c.String());
            AddColumn("dbo.ellatra_customer", "LastNameNumber", c => c.String());
            AddColumn("dbo.ellatra_customer", "FullNameNumber", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.ellatra_customer", "FullNameNumber");
            DropColumn("dbo.ellatra_customer", "LastNameNumber");
            DropColumn("dbo.ellatra_customer", "FirstNameNumber");
            DropColumn("dbo.ellatra_employee", "NickNameNumber");
            DropColumn("dbo.ellatra_employee", "FullNameNumber");
            DropColumn("dbo.ellatra_employee", "LastNameNumber");
            DropColumn("dbo.ellatra_employee", "FirstNameNumber");
        }
    }
}
