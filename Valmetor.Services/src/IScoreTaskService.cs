/*
 * Declares a service contract for reading, updating and listing score tasks, passing data as DTOs.
 */
using System.Collections.Generic;
using Valmetor.Data.Dtos;
using Valmetor.Data.Dtos.Task;

namespace Valmetor.Services
{
    public interface IScoreTaskService
    {
        /// <summary>
        /// The nullable result means callers must handle a missing score.
        /// </summary>
        int? GetScoreDoneinTask(string type, string taskid);

        int UpdateScoreTask(ScoreTaskDto obj);

        /// <summary>
        /// Callers get the rows as the return value and a total count through the out parameter.
        /// </summary>
        List<ScoreTaskListgrid> GetListSclrTask(ScoreTaskListgrid obj, out int total);

        List<ScoreTaskDto> GetInfoScoreTask(string parentID, string preEntityid, int relationship, int chart42);

        string GetNeedActionCD(string Valchart42CD, decimal? Valchart42Target, decimal? ValueActual);

        List<ScoreTaskDto> GetProjectTask(string entityid, string type, string procedurename);
    }
}
