using System;

namespace TELVENEX.PLP.Entity.Example
{
    /// <summary>A user of the sample pages (table UserInfo1).</summary>
    [Serializable]
    public class UserInfo1
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public string UserDes { get; set; }
        public string Sex { get; set; }
        public string OrganID { get; set; }
        public int Age { get; set; }
        public string PostInfo { get; set; }
        public DateTime BirthDate { get; set; }
        public string Remark { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }
    }

    /// <summary>A role of a user, for the cascading combo box demo.</summary>
    [Serializable]
    public class UserAndRole1
    {
        public int ID { get; set; }
        public string RoleID { get; set; }
    }
}

namespace TELVENEX.MD.Entity.Example
{
    /// <summary>The sample user, as the MD web names it.</summary>
    [Serializable]
    public class UserInfo1 : TELVENEX.PLP.Entity.Example.UserInfo1 { }

    [Serializable]
    public class UserAndRole1 : TELVENEX.PLP.Entity.Example.UserAndRole1 { }
}

namespace TELVENEX.Report.Entity.Example
{
    /// <summary>The sample user, as the Report web names it.</summary>
    [Serializable]
    public class UserInfo1 : TELVENEX.PLP.Entity.Example.UserInfo1 { }

    [Serializable]
    public class UserAndRole1 : TELVENEX.PLP.Entity.Example.UserAndRole1 { }
}
