/*
 * Carries a login result (status, token, groups and an optional failure reason) as a data contract
 * with snake_case names and an empty namespace.
 */
namespace vs.com.welrilio.dds.util.opc_ua.model.iiot_gw
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "")]
    public class LoginResponse
    {
        /// <summary>
        /// The failure reason defaults to null, so a successful login can leave it out.
        /// </summary>
        public LoginResponse(int Status, String Token, String Groups, String sFailedReason = null)
        {
            this.Status = Status;
            this.Token = Token;
            this.Groups = Groups;
            this.FailedReason = sFailedReason;
        }
        [DataMember(Name = "failed_reason", IsRequired = false)]
        public String FailedReason { get; set; }
        [DataMember(Name = "status")]
        public Int32 Status { get; set; }
        [DataMember(Name = "token", IsRequired = false)]
        public String Token { get; set; }
        [DataMember(Name = "groups", IsRequired = false)]
        public String Groups { get; set; }
    }
}
