/*
 * Declares a REST service for password reset: security settings and questions, the security
 * questions and default questions, saving security choices, and resetting with answers and a new
 * password. It also confirms identity from a DOB string and an employee number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using VelvoRix.DTO;

namespace VelvoRix.Interfaces.ServiceInterfaces
{
	public interface IResetPasswordService : IRestService
	{
        Task<ResetPasswordAuthResponseDTO> GetSecuritySettingsAndQuestions();
        Task<SecurityChoicesDTO> GetSecurityQuestions();
        Task<SaveResultTypeDTO> SetSecurityChoices(SaveSecurityInfoDTO securityInfo);
        Task<ResetPasswordResultDTO> ResetPassword(List<SecurityAnswerDTO> answers, string newPassword);
        Task<bool> ConfirmIdentity(string DOB, string employeeNumber);
		Task<List<SecurityQuestionDTO>> GetDefaultSecurityQuestions();
	}
}
