#!/usr/bin/env python3
"""Writes 004_zenletix/src/zenletix/jira/JiraSoapServiceService.Types.cs: the *CompletedEventHandler
delegates and *CompletedEventArgs classes of the JIRA SOAP proxy, in the form wsdl.exe gives them.

The operations are those whose handler fields JiraSoapServiceService.cs declares. An operation is void
(its delegate takes AsyncCompletedEventArgs) when its sync method returns void or its On-callback builds
an AsyncCompletedEventArgs; otherwise its EventArgs' Result has the sync method's return type. The
operations whose bodies are lost (slices A and B of the proxy) take their result type from the table
below (JIRA SOAP API v2). EventArgs that Reference.cs already holds are not written again."""
import glob, os, re, sys

root = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', '004_zenletix', 'src', 'zenletix', 'jira')
out_name = 'JiraSoapServiceService.Types.cs'

# Result types of the operations that have neither a sync method nor an On-callback in the repository
# (None = void).
LOST = {
    'getUser': 'RemoteUser', 'getComponents': 'RemoteComponent[]', 'addUserToGroup': None,
    'removeUserFromGroup': None, 'createIssue': 'RemoteIssue', 'getAvailableActions': 'RemoteNamedObject[]',
    'getSubTaskIssueTypes': 'RemoteIssueType[]', 'getConfiguration': 'RemoteConfiguration',
    'createProject': 'RemoteProject', 'getProjectByKey': 'RemoteProject', 'removeAllRoleActorsByProject': None,
    'getPriorities': 'RemotePriority[]', 'getIssuesFromTextSearchWithLimit': 'RemoteIssue[]',
    'getProjectsNoSchemes': 'RemoteProject[]', 'setNewProjectAvatar': None,
}

def main():
    files = sorted(f for f in glob.glob(os.path.join(root, '*.cs')) if not f.endswith(out_name))
    text = {f: open(f, encoding='utf-8').read() for f in files}
    head = text[os.path.join(root, 'JiraSoapServiceService.cs')]
    ops = re.findall(r'private (\w+)CompletedEventHandler \w+;', head)
    body = '\n'.join(text.values())
    present = set(re.findall(r'class (\w+)CompletedEventArgs\b', body))
    parts = []
    for op in ops:
        m = re.search(r'public ([\w.\[\]<>]+) ' + op + r'\(', body)
        result = m.group(1) if m else None
        cb = re.search(r'void On' + op + r'OperationCompleted\(object arg\) \{(.*?)\n        \}', body, re.S)
        if cb and 'AsyncCompletedEventArgs(invokeArgs.Error' in cb.group(1):
            if result not in (None, 'void'):
                sys.exit('%s: callback is void, method returns %s' % (op, result))
            result = 'void'
        if result is None:
            if op in LOST:
                result = LOST[op] or 'void'
            elif op in present:
                result = 'present'
            else:
                sys.exit('%s: result type unknown' % op)
        gen = '    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]\n'
        if result == 'void':
            parts.append(gen + '    internal delegate void %sCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);\n' % op)
            continue
        parts.append(gen + '    internal delegate void {0}CompletedEventHandler(object sender, {0}CompletedEventArgs e);\n'.format(op))
        if op in present:
            continue
        parts.append(gen + '''    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class {0}CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {{
        
        private object[] results;
        
        internal {0}CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {{
            this.results = results;
        }}
        
        public {1} Result {{
            get {{
                this.RaiseExceptionIfNecessary();
                return (({1})(this.results[0]));
            }}
        }}
    }}
'''.format(op, result))
    with open(os.path.join(root, out_name), 'w', encoding='utf-8', newline='\n') as f:
        f.write('// Written by tools/gen_jira_types.py from the proxy\'s own uses (see there); do not edit by hand.\n')
        f.write('namespace zenletix.jira {\n    \n    \n')
        f.write('    \n'.join(parts))
        f.write('}\n')
    print(len(ops), 'operations')

main()
