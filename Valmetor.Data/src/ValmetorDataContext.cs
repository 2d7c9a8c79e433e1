/*
 * An Entity Framework 6 context built on ASP.NET Identity's IdentityDbContext for ApplicationUser,
 * implementing IDataContext so RepositoryBase reaches sets and entries through DbSet and EntryGet.
 * The parameterless constructor resolves its connection string each time through
 * GetConnectionString. That method reads the settings file, writes a found or empty line through
 * Log, and turns every failure into one application error. Commit and CommitAsync save pending
 * changes and rebuild validation failures into one readable message. OnModelCreating switches off
 * database initialization, leaves the Api helper types out of the model, widens four OrderDetail
 * decimals and moves the Identity tables under TablePrefix.Key.
 */
using Microsoft.AspNet.Identity.EntityFramework;
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.Validation;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Valmetor.Core;
using Valmetor.Core.Data;
using Valmetor.Core.Domain.Sites;
using Valmetor.Core.Domain.Messages;
using Valmetor.Core.Domain.Localization;
using Valmetor.Core.Domain.Configs;
using Valmetor.Core.Domain.Categories;
using Valmetor.Core.Domain.Products;
using Valmetor.Core.Domain.Orders;
using Valmetor.Core.Domain.Tasks;
using Valmetor.Core.Domain.User;
using Valmetor.Core.Domain.Employees;
using Valmetor.Core.Domain.Customers;
using Valmetor.Core.Domain.Appointments;
using Valmetor.Core.Domain.Expensies;
using Valmetor.Core.Domain.License;
using Valmetor.Core.Domain.Reports;
using Valmetor.Core.Utilities;

namespace Valmetor.Data
{
    public class ValmetorDataContext : IdentityDbContext<ApplicationUser>,IDataContext
    {

        /// <summary>
        /// Every new instance re-reads and re-decodes the settings file, because the connection
        /// string is not cached anywhere in this class.
        /// </summary>
        public ValmetorDataContext() : base(ValmetorDataContext.GetConnectionString())
        {

        }

        /// <summary>
        /// Static factory equivalent to calling the parameterless constructor.
        /// </summary>
        public static ValmetorDataContext Create()
        {
            return new ValmetorDataContext();
        }
        /// <summary>
        /// Reads the file through DirFile, converts it with GetString, passes the text through
        /// DecryptBase64 and collapses doubled backslashes. It returns the result when HasValue is
        /// true. The catch also swallows the throw inside the try, so an unreadable file, a
        /// decoding failure and an empty result all surface as the same Error.Application message,
        /// and the underlying exception is dropped.
        /// </summary>
        public static string GetConnectionString()
        { 
            try
            {
                var text = DirFile.ReadFile("settings.txt").GetString();
                text = text.DecryptBase64();
                // Turns each pair of backslashes into one, so ".\\SQLEXPRESS" in the text becomes
                // ".\SQLEXPRESS".
                var connectionString = text.Replace("\\\\", "\\");
                // Only "found" or "empty" is logged, never the connection string itself.
                Log("Get Connection: " + (connectionString.HasValue() ? "found" : "empty"));
                if (connectionString.HasValue())
                {
                    return connectionString;
                }
                throw Error.Application("A connection string could not be resolved for the parameterless constructor of the derived DbContext. Either the database is not installed, or the file 'Settings.txt' does not exist or contains invalid content.");
            }
            catch
            {
                throw Error.Application("A connection string could not be resolved for the parameterless constructor of the derived DbContext. Either the database is not installed, or the file 'Settings.txt' does not exist or contains invalid content.");
            }
        }
        /// <summary>
        /// Appends one line, the current local time followed by the message, to a log file under
        /// DirFile's root path; File.AppendText creates the file if needed. Every exception is
        /// swallowed, so logging can never break the connection lookup.
        /// </summary>
        public static void Log(string str)
        {
            try
            {
                string filepath = DirFile.GetRootPath("\\SetupLog117.txt");
                StreamWriter sw = File.AppendText(filepath);
                sw.WriteLine("" + DateTime.Now.ToString() + " " + str);
                sw.Close();
            }
            catch { }
        }
        #region Public Methods

        /// <summary>
        /// Get DbSet
        /// </summary>
        public IDbSet<T> DbSet<T>() where T : class
        {
            // Set<T>() hands back a concrete DbSet<T>, which RepositoryBase.FindAsync depends on
            // when it casts the returned IDbSet<T>.
            return base.Set<T>();
        }

        /// <summary>
        /// Entry the specified object.
        /// </summary>
        public DbEntityEntry<T> EntryGet<T>(T entity) where T : class
        {
            // For an entity the context does not track, Entry returns an entry in the Detached
            // state without attaching it. RepositoryBase.Update and Delete attach such entities by
            // setting that entry's State.
            return base.Entry<T>(entity);
        }

        /// <summary>
        /// Returns SaveChanges' count of written entries. Only DbEntityValidationException is
        /// rewritten; any other failure propagates unchanged.
        /// </summary>
        public virtual int Commit()
        {
            try
            {

                return this.SaveChanges();
            }
            catch (DbEntityValidationException ex)
            {

                var sb = new StringBuilder();

                string currentTitle = string.Empty;
                foreach (var failure in ex.EntityValidationErrors)
                {
                    if (!failure.IsValid)
                    {
                        // Groups output by the entity's ToString. A failure whose text equals the
                        // previous listed one is skipped entirely, its errors included, so two
                        // consecutive invalid entities that both print "Order" show only the first
                        // one's errors.
                        if (currentTitle != failure.Entry.Entity.ToString())
                        {
                            currentTitle = failure.Entry.Entity.ToString();
                            sb.AppendLine(currentTitle);

                            foreach (var error in failure.ValidationErrors)
                            {
                                sb.AppendLine("Property: " + error.PropertyName + "; Error: " + error.ErrorMessage);
                            }
                        }
                    }
                }

                // The replacement exception carries the details only in its message text.
                throw new DbEntityValidationException("Entity Validation Exception!\n\n" + sb.ToString());
            }
        }

        /// <summary>
        /// Asynchronous twin of Commit, with the same validation message format.
        /// </summary>
        public virtual async Task<int> CommitAsync()
        {
            try
            {
                int result = await this.SaveChangesAsync();

                return result;
            }
            catch (DbEntityValidationException ex)
            {

                var sb = new StringBuilder();

                string currentTitle = string.Empty;
                foreach (var failure in ex.EntityValidationErrors)
                {
                    if (!failure.IsValid)
                    {
                        if (currentTitle != failure.Entry.Entity.ToString())
                        {
                            currentTitle = failure.Entry.Entity.ToString();
                            sb.AppendLine(currentTitle);

                            foreach (var error in failure.ValidationErrors)
                            {
                                sb.AppendLine("Property: " + error.PropertyName + "; Error: " + error.ErrorMessage);
                            }
                        }
                    }
                }

                throw new DbEntityValidationException("Entity Validation Exception!\n\n" + sb.ToString());
            }
        }

        #endregion
        #region Implements

        /// <summary>
        /// Each set property adds its entity type to the model and gives callers typed access to
        /// its rows.
        /// </summary>
        public virtual DbSet<Category> Categories { get; set; }
        public virtual DbSet<Config> Configs { get; set; }
        public virtual DbSet<Template> Templates { get; set; }
        public virtual DbSet<Language> Languages { get; set; }
        public virtual DbSet<LocaleStringResource> LocaleStringResources { get; set; }
        public virtual DbSet<Message> Messages { get; set; }
        public virtual DbSet<Order> Orders { get; set; }
        public virtual DbSet<OrderDetail> OrderDetails { get; set; }
        public virtual DbSet<OrderDetailCombine> OrderDetailCombinies { get; set; }
        public virtual DbSet<OrderDetailHistory> OrderDetailHistories { get; set; }
        public virtual DbSet<OrderPayment> OrderPayments { get; set; }
        public virtual DbSet<OrderDelete> OrderDeletes { get; set; }
        public virtual DbSet<OrderDeleteDetail> OrderDeleteDetails { get; set; }
        public virtual DbSet<OrderDeleteDetailCombine> OrderDeleteDetailCombinies { get; set; }
        public virtual DbSet<OrderDeleteDetailHistory> OrderDeleteDetailHistories { get; set; }
        public virtual DbSet<OrderDeletePayment> OrderDeletePayments { get; set; }
        public virtual DbSet<Refund> Refunds { get; set; }
        public virtual DbSet<RefundDetail> RefundDetails { get; set; }
        public virtual DbSet<RefundPayment> RefundPayments { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<Site> Sites { get; set; }
        public virtual DbSet<ScheduleTask> ScheduleTasks { get; set; }
        public virtual DbSet<Todo> Todos { get; set; }
        public virtual DbSet<RoleDetail> RoleDetails { get; set; }
        /// <summary>
        /// Declared as IDbSet&lt;ApplicationRole&gt; rather than the base class's IdentityRole set,
        /// so role queries made through this context return ApplicationRole.
        /// </summary>
        public virtual IDbSet<ApplicationRole> Roles { get; set; }
        public virtual DbSet<Employee> Employees { get; set; }
        public virtual DbSet<EmployeeHistory> EmployeeHistoties { get; set; }
        public virtual DbSet<EmployeeTurn> EmployeeTurns { get; set; }
        public virtual DbSet<Salary> Salaries { get; set; }
        public virtual DbSet<Turn> Turns { get; set; }
        public virtual DbSet<UserAddress> AccountAddress { get; set; }
        public virtual DbSet<UserProfileInfo> AccountInfos { get; set; }
        public virtual DbSet<UserGroup> UserGroups { get; set; }
        public virtual DbSet<UserPosition> UserPositions { get; set; }
        public virtual DbSet<Customer> Customers { get; set; }
        public virtual DbSet<CustomerNote> CustomerNote { get; set; }
        public virtual DbSet<CustomerDiscount> CustomerDiscounts { get; set; }
        public virtual DbSet<Appointment> Appointments { get; set; }
        public virtual DbSet<AppointmentDetail> AppointmentDetails { get; set; }
        public virtual DbSet<AppointmentHistory> AppointmentHistories { get; set; }
        public virtual DbSet<SignIn> SignIns { get; set; }
        public virtual DbSet<Expense> Expensies { get; set; }
        public virtual DbSet<GiftCard> GiftCards { get; set; }
        public virtual DbSet<GiftCardHistory> GiftCardHistotys { get; set; }
        public virtual DbSet<License> Licenses { get; set; }
        public virtual DbSet<ReportSumaryReal> ReportSumaryReals { get; set; }
        public virtual DbSet<ReportPayrollSalary> ReportPayrollSalaries { get; set; }
		public virtual DbSet<PAXBathRequest> PAXBathRequests { get; set; }
        #endregion

        /// <summary>
        /// Entity Framework runs this once per context type when it first builds the model, then
        /// reuses the cached model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With a null initializer, EF never creates, checks or migrates the database; the
            // schema must already exist.
            Database.SetInitializer<ValmetorDataContext>(null);
            // The base call sets up the Identity mappings first; the ToTable calls below come
            // after it so that they override its table names.
            base.OnModelCreating(modelBuilder);
            // The *Api classes only extend entities for callers; they have no tables of their own.
            modelBuilder.Ignore<AppointmentApi>();
            modelBuilder.Ignore<OrderDetailApi>();
            modelBuilder.Ignore<RefundDetailApi>();
            modelBuilder.Ignore<EmployeeTurnApi>();
                        
            // Stores Price, PC, Tax and Promotion as decimal(18,4), keeping four fractional digits
            // where EF6's default decimal(18,2) keeps two, so 1.2345 is not cut to 1.23.
            modelBuilder.Entity<OrderDetail>().Property(x => x.Price).HasPrecision(18, 4);
            modelBuilder.Entity<OrderDetail>().Property(x => x.PC).HasPrecision(18, 4);
            modelBuilder.Entity<OrderDetail>().Property(x => x.Tax).HasPrecision(18, 4);
            modelBuilder.Entity<OrderDetail>().Property(x => x.Promotion).HasPrecision(18, 4);
                                                        
            #region Customize table ASP.NET Indentity
            // Each Identity table gets TablePrefix.Key in front of a fixed suffix, for example the
            // prefix followed by "users".
            modelBuilder.Entity<ApplicationUser>().ToTable(TablePrefix.Key + "users");
            modelBuilder.Entity<IdentityUserRole>().ToTable(TablePrefix.Key + "user_roles");
            modelBuilder.Entity<IdentityUserLogin>().ToTable(TablePrefix.Key + "user_logins");
            modelBuilder.Entity<IdentityUserClaim>().ToTable(TablePrefix.Key + "user_claims");
            modelBuilder.Entity<IdentityRole>().ToTable(TablePrefix.Key + "roles");

            // Uses the same table name as the IdentityRole mapping above and makes Name a required
            // column.
            modelBuilder.Entity<ApplicationRole>().ToTable(TablePrefix.Key + "roles").Property(r => r.Name).IsRequired();
            #endregion
        }
    }

}
