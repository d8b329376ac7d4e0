/*
 * Quartz jobs that each create a new directory under a fixed drive path when the scheduler fires
 * them. The stateful job reads a folder name and a counter from its job data map and builds both
 * into the directory name. It then stores the incremented counter back, so the next run uses the
 * next number. JobParameter is a serializable key/value pair.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quartz;
using System.IO;

namespace QuartzJobsLib
{
    public class CreateFolder : IJob 
    {
        public CreateFolder()
        {
        }

        public virtual void Execute(JobExecutionContext context)
        {
            // Appending Ticks keeps the names apart even when two runs fall within the same
            // second.
            Directory.CreateDirectory(@"E:\SampleUser\JAB_" + DateTime.Now.Hour + "_" +
            DateTime.Now.Minute + "_" + DateTime.Now.Second + "_" + DateTime.Now.Ticks);
        }
    }

    [Serializable]
    public class JobParameter
    {
        public string Key;
        public object Value;        
    }

    public class CreateFolderWithDynamicName : IStatefulJob
    {
        public const string FOLDER_NAME = "Dynamic Folder Name";
        public const string COUNT = "Count";
        public virtual void Execute(JobExecutionContext context)
        {
            JobDataMap dataMap = context.JobDetail.JobDataMap;
            string folderName =dataMap.GetString(FOLDER_NAME);
            int count = dataMap.GetInt(COUNT);
            Directory.CreateDirectory(@"E:\SampleUser\" + folderName + "_" + count + "_" + 
            DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + "_" + DateTime.Now.Ticks);
            count++;
            dataMap.Put(COUNT, count);
        }

        public List<JobParameter> jobParameters = new List<JobParameter>();
    }
}
