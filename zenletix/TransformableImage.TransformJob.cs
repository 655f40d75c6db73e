/*
 * The work of TransformableImage's background job: warp a copy of the original picture onto the
 * tilted/scaled quadrilateral on a worker thread, then hand it to the image on the thread that
 * created it. A result whose job is no longer the latest is dropped.
 */
using System.Drawing;
using System.Threading;

sealed partial class TransformableImage
{
    private readonly SynchronizationContext uiContext = SynchronizationContext.Current;

    private void ApplyResult(object state)
    {
        TransformJob.JobResult done = (TransformJob.JobResult)state;
        if (done.job.id != this.jobCounter)
        {
            done.result.Dispose();
            return;
        }
        Bitmap previous = this.current;
        this.current = done.result;
        previous.Dispose();
        this.dirty = false;
        View.RefreshCanvas();
    }

    private sealed partial class TransformJob
    {
        public void Run()
        {
            JobResult done = new JobResult();
            done.job = this;
            done.result = ImageWarper.WarpImage(this.frame, this.topLeft, this.topRight, this.bottomLeft, this.bottomRight);
            this.frame.Dispose();
            if (this.owner.uiContext != null)
                this.owner.uiContext.Post(this.owner.ApplyResult, done);
            else
                this.owner.ApplyResult(done);
        }
    }
}
