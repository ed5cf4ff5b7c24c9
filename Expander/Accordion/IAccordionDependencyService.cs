/*
 * Platform service, looked up through DependencyService, that scrolls an AccordionItem into view
 * within the native accordion object.
 */
using System.Security;

namespace Syncfusion.XForms.Accordion
{
    [SecuritySafeCritical]
    internal interface IAccordionDependencyService
    {
        [SecuritySafeCritical]
        void BringIntoView(object nativeAccordion, AccordionItem item);
    }
}
