namespace Valmetor.Data.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    
    public sealed partial class Migrations_First_Init_Table : DbMigration, IMigrationMetadata
    {
        private static object RecordColumns(ColumnBuilder c) => new
        {
            Id = c.Int(nullable: false, identity: true),
            ApplyUserId = c.Int(),
            UpdateUserId = c.Int(),
            ApplyDate = c.DateTime(),
            Status = c.Boolean(nullable: false),
            UpdateDate = c.DateTime(),
            IsDeleted = c.Boolean(nullable: false),
            DeletedDate = c.DateTime(),
            Remarks = c.String(storeType: "ntext"),
            StartDate = c.DateTime(),
            EndDate = c.DateTime(),
            ComputerHost = c.String(maxLength: 128),
            ComputerIp = c.String(maxLength: 128),
        };
        private static object UserColumns(ColumnBuilder c) => new
        {
            Id = c.Int(nullable: false, identity: true),
            LoginCode = c.String(maxLength: 128),
            DeptId = c.Int(),
            UserType = c.Int(),
            UserName = c.Int(),
            NickName = c.String(maxLength: 255),
            JobName = c.String(maxLength: 255),
            RoleName = c.String(maxLength: 255),
            ProvinceName = c.String(maxLength: 255),
            CityName = c.String(maxLength: 255),
            PostCode = c.String(maxLength: 255),
            Sex = c.String(maxLength: 255),
            Email = c.String(maxLength: 255),
            Mobile = c.String(maxLength: 255),
            LastLoginTime = c.DateTime(nullable: false),
            OriginTime = c.DateTime(nullable: false),
            Address = c.String(maxLength: 255),
            JobNumber = c.String(maxLength: 50),
            Hospital = c.String(maxLength: 255),
            Education = c.String(maxLength: 255),
            Intro = c.String(storeType: "ntext"),
            LoginErrNum = c.Int(nullable: false),
            IsChangePass = c.Boolean(nullable: false),
            IsAdmin = c.Boolean(nullable: false),
            IsTeacher = c.Boolean(nullable: false),
            IsStudent = c.Boolean(nullable: false),
            IsPatient = c.Boolean(nullable: false),
            Source = c.Boolean(nullable: false),
            IsEnabled = c.Boolean(nullable: false),
            Channel = c.Int(nullable: false),
            LoginTime = c.DateTime(),
            LogoutTime = c.DateTime(),
            LoginIP = c.String(maxLength: 128),
            LoginMac = c.String(maxLength: 128),
        };
        private static object DeptColumns(ColumnBuilder c) => new
        {
            Id = c.Int(nullable: false, identity: true),
            ParentId = c.Int(),
            DeptLevel = c.Int(),
            Name = c.String(maxLength: 255),
            Code = c.String(),
            SimpleSpelling = c.String(maxLength: 255),
            SortCode = c.Boolean(nullable: false),
            CreateTime = c.DateTime(),
            UpdateTime = c.DateTime(),
            IsChoose = c.Int(nullable: false),
            StartTime = c.DateTime(),
            EndTime = c.DateTime(),
            DeptPrincipal = c.String(maxLength: 128),
            DeptTel = c.String(maxLength: 128),
        };
    }
}
