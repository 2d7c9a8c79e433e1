/*
 * Undoes the initial `ellatra_` schema in three passes. `Down` first drops every foreign key
 * listed, then the indexes on those key columns, and then the tables. Because all constraints are
 * gone before the first `DropTable`, the tables can be removed in any order without referential
 * errors. The `IMigrationMetadata` members tell Entity Framework how to identify this migration
 * and which model it produces. `Target` is read through the `Resources` field from the resource
 * file tied to this class.
 */
namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Migrations_First_Init_Table : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// The `ResourceManager` is keyed on this class's type, so it looks up the embedded
        /// resource named after the class's full name. That resource holds the serialized target
        /// model. If the resource cannot be found, the `GetString` call in `Target` throws
        /// `MissingManifestResourceException` instead of returning null.
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(Migrations_First_Init_Table));
        
        /// <summary>
        /// Entity Framework orders migrations by this string and compares it with the ids recorded
        /// in its migration history table. Changing it would make an already applied database treat
        /// this migration as new and try to run it again.
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201712300234563_Migrations_First_Init_Table"; }
        }
        
        /// <summary>
        /// The model snapshot from before this migration. Null means there is no earlier model,
        /// which matches a migration that starts from an empty schema.
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        /// <summary>
        /// The serialized model as it stands after this migration. Entity Framework compares it
        /// with the current code-first model to detect pending model changes and to scaffold the
        /// next migration's differences.
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        /// <summary>
        /// Entity Framework runs this when migrating the database back to a point before this
        /// migration. The order of the three passes matters. A table cannot be dropped while
        /// another table's foreign key still points at it, so every constraint is removed first.
        /// The explicitly named indexes are then removed, and the tables come last.
        /// </summary>
        public override void Down()
        {
            // DropForeignKey builds the constraint name from EF's convention,
            // FK_<dependent>_<principal>_<column>. Here that gives
            // "FK_dbo.ellatra_todo_dbo.ellatra_users_UpdatedByID". If a constraint was created under
            // another name, this call fails.
            DropForeignKey("dbo.ellatra_todo", "UpdatedByID", "dbo.ellatra_users");
            // Within this first pass the order among `DropForeignKey` calls does not matter, since
            // dropping a constraint never depends on another constraint being present. Only the
            // rule that all of them precede the `DropTable` calls is required.
            DropForeignKey("dbo.ellatra_todo", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_template", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_template", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_site", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_site", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_schedule_task", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_schedule_task", "CreatedByID", "dbo.ellatra_users");
            // `ellatra_roles` is the principal for two tables, `ellatra_user_roles` through
            // `RoleId` and `ellatra_role_details` through `RoleID`. Both links must be gone before
            // `ellatra_roles` is dropped.
            DropForeignKey("dbo.ellatra_user_roles", "RoleId", "dbo.ellatra_roles");
            DropForeignKey("dbo.ellatra_role_details", "RoleID", "dbo.ellatra_roles");
            DropForeignKey("dbo.ellatra_message", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_message", "SendByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_message", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_language", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_locale_string_resource", "UpdatedByID", "dbo.ellatra_users");
            // `ellatra_locale_string_resource` points at `ellatra_language` through `LanguageId`,
            // so `ellatra_language` cannot be dropped until this constraint is removed.
            DropForeignKey("dbo.ellatra_locale_string_resource", "LanguageId", "dbo.ellatra_language");
            DropForeignKey("dbo.ellatra_locale_string_resource", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_language", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_gift_card_history", "UpdatedByID", "dbo.ellatra_users");
            // `ellatra_gift_card_history` links to three principals besides the audit columns:
            // `ellatra_order` (`OrderID`), `ellatra_gift_card` (`GiftID`) and `ellatra_employee`
            // (`EmployeeID`). Each of these links is dropped here.
            DropForeignKey("dbo.ellatra_gift_card_history", "OrderID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_gift_card", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_gift_card_history", "GiftID", "dbo.ellatra_gift_card");
            // `ellatra_gift_card` refers to `ellatra_employee`. This is one of many
            // `EmployeeID`-style links, which make `ellatra_employee` the second most referenced
            // table after `ellatra_users`.
            DropForeignKey("dbo.ellatra_gift_card", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_gift_card", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_gift_card_history", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_gift_card_history", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_expense", "UpdatedByID", "dbo.ellatra_users");
            // `ellatra_expense` refers to `ellatra_employee` through `EmployeeID`, in addition to
            // its two audit columns.
            DropForeignKey("dbo.ellatra_expense", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_expense", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_config", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_config", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_category", "UpdatedByID", "dbo.ellatra_users");
            // The category and product tables carry a third user link, `StateByID`, besides
            // `CreatedByID` and `UpdatedByID`. Each such link is its own constraint and must be
            // dropped separately.
            DropForeignKey("dbo.ellatra_category", "StateByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_product", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_product", "StateByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_product", "CreatedByID", "dbo.ellatra_users");
            // `cID` on `ellatra_product` references `ellatra_category`, so the category table
            // depends on this constraint being gone before `DropTable` reaches it.
            DropForeignKey("dbo.ellatra_product", "cID", "dbo.ellatra_category");
            DropForeignKey("dbo.ellatra_category", "CreatedByID", "dbo.ellatra_users");
            // ellatra_users is the principal of most constraints here, through the audit columns
            // (CreatedByID, UpdatedByID, StateByID, SendByID) and the Identity links. All of these
            // must be gone before ellatra_users is dropped.
            DropForeignKey("dbo.ellatra_user_roles", "UserId", "dbo.ellatra_users");
            // `ellatra_user_profile_info` points at both `ellatra_employee` (here) and
            // `ellatra_users` (dropped further down).
            DropForeignKey("dbo.ellatra_user_profile_info", "EmployeeID", "dbo.ellatra_employee");
            // `ellatra_employee` has two lookup links, `PositionID` to `ellatra_user_position` and
            // `UserGroupID` to `ellatra_user_group`. Those two lookup tables in turn refer back to
            // `ellatra_users` for auditing.
            DropForeignKey("dbo.ellatra_employee", "PositionID", "dbo.ellatra_user_position");
            DropForeignKey("dbo.ellatra_user_position", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_user_position", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_employee", "UserGroupID", "dbo.ellatra_user_group");
            DropForeignKey("dbo.ellatra_user_group", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_user_group", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_employee", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_salary", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_salary", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_salary", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_employee_history", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_employee_history", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_employee_history", "CreatedByID", "dbo.ellatra_users");
            // `ellatra_employee_history` points at `ellatra_appointment` through `AppointID`,
            // which adds another table that must keep its row of constraints removed before the
            // appointment table goes.
            DropForeignKey("dbo.ellatra_employee_history", "AppointID", "dbo.ellatra_appointment");
            DropForeignKey("dbo.ellatra_appointment", "UpdatedByID", "dbo.ellatra_users");
            // `ellatra_appointment` references `ellatra_order`, `ellatra_employee` and, further
            // down, `ellatra_customer`.
            DropForeignKey("dbo.ellatra_appointment", "OrderID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_appointment", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_customer", "UpdatedByID", "dbo.ellatra_users");
            // `ellatra_order` references `ellatra_users` twice over: once through `UserId` and
            // again through the audit columns. Each reference is a separate constraint whose name
            // includes its column.
            DropForeignKey("dbo.ellatra_order", "UserId", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_refund", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_refund_payment", "UpdatedByID", "dbo.ellatra_users");
            // The refund tables nest one level deep. `ellatra_refund_payment` and
            // `ellatra_refund_detail` both reference `ellatra_refund` through `RID`, and
            // `ellatra_refund` references `ellatra_order`.
            DropForeignKey("dbo.ellatra_refund_payment", "RID", "dbo.ellatra_refund");
            DropForeignKey("dbo.ellatra_refund_payment", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_refund_detail", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_refund_detail", "RID", "dbo.ellatra_refund");
            DropForeignKey("dbo.ellatra_refund_detail", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_refund_detail", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_refund", "OrderID", "dbo.ellatra_order");
            // `EmployeeCreatedID` is the column name for the refund's employee link. The derived
            // constraint name therefore ends in `_EmployeeCreatedID` rather than `_EmployeeID`.
            DropForeignKey("dbo.ellatra_refund", "EmployeeCreatedID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_refund", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_payment", "UpdatedByID", "dbo.ellatra_users");
            // `OID` is the column linking the payment and detail rows to `ellatra_order`, so the
            // constraint names end in `_OID`.
            DropForeignKey("dbo.ellatra_order_payment", "OID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_order_payment", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_detail", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_order_detail", "OID", "dbo.ellatra_order");
            DropForeignKey("dbo.ellatra_order_detail", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_order_detail", "CreatedByID", "dbo.ellatra_users");
            // `ellatra_order` has two separate links to `ellatra_employee`, `EmployeeOpenID` and
            // `EmployeeCloseID`. Each needs its own drop, because each column gets its own
            // constraint name.
            DropForeignKey("dbo.ellatra_order", "EmployeeOpenID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_order", "EmployeeCloseID", "dbo.ellatra_employee");
            // `ellatra_customer` is the principal for `ellatra_order` and `ellatra_appointment`.
            // Both of these links are removed in this pass.
            DropForeignKey("dbo.ellatra_order", "CustomerID", "dbo.ellatra_customer");
            DropForeignKey("dbo.ellatra_order", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_customer", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_appointment", "CustomerID", "dbo.ellatra_customer");
            DropForeignKey("dbo.ellatra_appointment", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_appointment_detail", "UpdatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_appointment_detail", "EmployeeID", "dbo.ellatra_employee");
            DropForeignKey("dbo.ellatra_appointment_detail", "CreatedByID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_appointment_detail", "AppointID", "dbo.ellatra_appointment");
            DropForeignKey("dbo.ellatra_employee", "CreatedByID", "dbo.ellatra_users");
            // `ApplicationUserID` ties each employee row to an `ellatra_users` row. It is dropped
            // alongside the employee's audit links.
            DropForeignKey("dbo.ellatra_employee", "ApplicationUserID", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_user_profile_info", "UserId", "dbo.ellatra_users");
            // The logins, claims and address tables reference `ellatra_users` only through
            // `UserId`. Once this call and the next two complete, no foreign key among these
            // tables remains.
            DropForeignKey("dbo.ellatra_user_logins", "UserId", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_user_claims", "UserId", "dbo.ellatra_users");
            DropForeignKey("dbo.ellatra_user_address", "UserId", "dbo.ellatra_users");
            // For a column array, `DropIndex` derives the index name from the columns, as in
            // `IX_UpdatedByID`. The call succeeds only if the index was created under that derived
            // name.
            DropIndex("dbo.ellatra_todo", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_todo", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_template", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_template", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_site", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_site", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_schedule_task", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_schedule_task", new[] { "CreatedByID" });
            // This index is named explicitly rather than by the `IX_` column convention, so it is
            // dropped by name. It is the role-name index on `ellatra_roles`.
            DropIndex("dbo.ellatra_roles", "RoleNameIndex");
            DropIndex("dbo.ellatra_role_details", new[] { "RoleID" });
            DropIndex("dbo.ellatra_message", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_message", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_message", new[] { "SendByID" });
            DropIndex("dbo.ellatra_locale_string_resource", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_locale_string_resource", new[] { "CreatedByID" });
            // After `LanguageId`, the two audit indexes on `ellatra_locale_string_resource` were
            // already dropped above. All three indexes on that table go before its `DropTable`.
            DropIndex("dbo.ellatra_locale_string_resource", new[] { "LanguageId" });
            DropIndex("dbo.ellatra_language", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_language", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_gift_card", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_gift_card", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_gift_card", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_gift_card_history", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_gift_card_history", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_gift_card_history", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_gift_card_history", new[] { "OrderID" });
            DropIndex("dbo.ellatra_gift_card_history", new[] { "GiftID" });
            DropIndex("dbo.ellatra_expense", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_expense", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_expense", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_config", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_config", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_product", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_product", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_product", new[] { "StateByID" });
            // This is the index over the `cID` column that backed the product-to-category key
            // dropped in the first pass.
            DropIndex("dbo.ellatra_product", new[] { "cID" });
            DropIndex("dbo.ellatra_category", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_category", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_category", new[] { "StateByID" });
            DropIndex("dbo.ellatra_user_roles", new[] { "RoleId" });
            DropIndex("dbo.ellatra_user_roles", new[] { "UserId" });
            DropIndex("dbo.ellatra_user_position", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_user_position", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_user_group", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_user_group", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_salary", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_salary", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_salary", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_refund_payment", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_refund_payment", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_refund_payment", new[] { "RID" });
            DropIndex("dbo.ellatra_refund_detail", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_refund_detail", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_refund_detail", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_refund_detail", new[] { "RID" });
            DropIndex("dbo.ellatra_refund", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_refund", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_refund", new[] { "EmployeeCreatedID" });
            DropIndex("dbo.ellatra_refund", new[] { "OrderID" });
            DropIndex("dbo.ellatra_order_payment", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_payment", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_payment", new[] { "OID" });
            DropIndex("dbo.ellatra_order_detail", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order_detail", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_order_detail", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_order_detail", new[] { "OID" });
            DropIndex("dbo.ellatra_order", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_order", new[] { "CreatedByID" });
            // Each of the two employee columns on `ellatra_order` has its own index, matching the
            // two separate constraints dropped earlier.
            DropIndex("dbo.ellatra_order", new[] { "EmployeeCloseID" });
            DropIndex("dbo.ellatra_order", new[] { "EmployeeOpenID" });
            DropIndex("dbo.ellatra_order", new[] { "CustomerID" });
            DropIndex("dbo.ellatra_order", new[] { "UserId" });
            DropIndex("dbo.ellatra_customer", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_customer", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_appointment_detail", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_appointment_detail", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_appointment_detail", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_appointment_detail", new[] { "AppointID" });
            DropIndex("dbo.ellatra_appointment", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_appointment", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_appointment", new[] { "OrderID" });
            DropIndex("dbo.ellatra_appointment", new[] { "CustomerID" });
            DropIndex("dbo.ellatra_appointment", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_employee_history", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_employee_history", new[] { "CreatedByID" });
            DropIndex("dbo.ellatra_employee_history", new[] { "AppointID" });
            DropIndex("dbo.ellatra_employee_history", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_employee", new[] { "UpdatedByID" });
            DropIndex("dbo.ellatra_employee", new[] { "CreatedByID" });
            // These three indexes back the employee's account, position and group links, whose
            // constraints were already removed.
            DropIndex("dbo.ellatra_employee", new[] { "ApplicationUserID" });
            DropIndex("dbo.ellatra_employee", new[] { "PositionID" });
            DropIndex("dbo.ellatra_employee", new[] { "UserGroupID" });
            DropIndex("dbo.ellatra_user_profile_info", new[] { "EmployeeID" });
            DropIndex("dbo.ellatra_user_profile_info", new[] { "UserId" });
            DropIndex("dbo.ellatra_user_logins", new[] { "UserId" });
            DropIndex("dbo.ellatra_user_claims", new[] { "UserId" });
            // Like the role-name index, this index is named explicitly, so it is dropped by its
            // name instead of by a column list.
            DropIndex("dbo.ellatra_users", "UserNameIndex");
            // This is the last index. From here on only table drops remain, and none of them is
            // blocked by a foreign key.
            DropIndex("dbo.ellatra_user_address", new[] { "UserId" });
            // `DropTable` removes the table together with its primary key and any remaining
            // columns. The table order below is free because the first pass cleared every
            // cross-table constraint.
            DropTable("dbo.ellatra_todo");
            DropTable("dbo.ellatra_template");
            DropTable("dbo.ellatra_site");
            DropTable("dbo.ellatra_schedule_task");
            // `ellatra_roles` is dropped before `ellatra_user_roles` and `ellatra_role_details`,
            // which referenced it. This works only because their `RoleId` and `RoleID` constraints
            // were dropped in the first pass.
            DropTable("dbo.ellatra_roles");
            DropTable("dbo.ellatra_role_details");
            DropTable("dbo.ellatra_message");
            DropTable("dbo.ellatra_locale_string_resource");
            DropTable("dbo.ellatra_language");
            DropTable("dbo.ellatra_gift_card");
            DropTable("dbo.ellatra_gift_card_history");
            DropTable("dbo.ellatra_expense");
            DropTable("dbo.ellatra_config");
            DropTable("dbo.ellatra_product");
            DropTable("dbo.ellatra_category");
            DropTable("dbo.ellatra_user_roles");
            DropTable("dbo.ellatra_user_position");
            DropTable("dbo.ellatra_user_group");
            DropTable("dbo.ellatra_salary");
            DropTable("dbo.ellatra_refund_payment");
            DropTable("dbo.ellatra_refund_detail");
            DropTable("dbo.ellatra_refund");
            DropTable("dbo.ellatra_order_payment");
            DropTable("dbo.ellatra_order_detail");
            // `ellatra_order` goes before `ellatra_customer` and `ellatra_appointment`, although
            // several tables pointed into it. This is allowed because every link to and from it is
            // already gone.
            DropTable("dbo.ellatra_order");
            DropTable("dbo.ellatra_customer");
            DropTable("dbo.ellatra_appointment_detail");
            DropTable("dbo.ellatra_appointment");
            DropTable("dbo.ellatra_employee_history");
            // `ellatra_employee` is dropped here, after most tables that referenced it. With the
            // constraints already removed, it could equally have come earlier.
            DropTable("dbo.ellatra_employee");
            DropTable("dbo.ellatra_user_profile_info");
            DropTable("dbo.ellatra_user_logins");
            DropTable("dbo.ellatra_user_claims");
            // `ellatra_users` is dropped while `ellatra_user_address` still exists, although that
            // table referenced it through `UserId`. The constraint was dropped in the first pass,
            // so this order is allowed.
            DropTable("dbo.ellatra_users");
            // This last drop leaves none of the `ellatra_` tables that this migration removes.
            DropTable("dbo.ellatra_user_address");
        }
    }
}
