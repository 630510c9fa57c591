"""Stand-in for the CmdConnector SOAP service (Execute, GetState) that RemoteCmd sends its jobs to.

The real service is the back end of a business system; it can't be had here and is not rebuilt.
This plain stand-in speaks SOAP 1.1 on 127.0.0.1, checks the token against TOKENFILE, and
answers each job with a result archive computed from the command line and files it received.

    python3 stubs/cmdconnector_stub.py PORT TOKENFILE
"""
import base64
import io
import re
import sys
import threading
import uuid
import zipfile
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree
from xml.sax.saxutils import escape, quoteattr

SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/"
SERVICE_NS = "urn:Jalrator.Profit.Services"
IMPORT_ACTIONS = ("IMPORT", "IMPORTXML", "DEFINITIEIMPORT", "CUSTOMFIELDIMPORT")

jobs = {}
jobs_lock = threading.Lock()


class Fault(Exception):
    pass


def run_job(command_line, archive):
    """Runs a job and returns its result archive (bytes)."""
    words = re.findall(r'(?:[^\s"]|"[^"]*")+', command_line)[1:]
    bare = [i for i, word in enumerate(words) if not word.startswith("/")]
    action_at = bare[-1] if bare else len(words)
    action = words[action_at].upper() if bare else ""
    options = words[action_at + 1:]

    files = {}
    if archive:
        with zipfile.ZipFile(io.BytesIO(archive)) as received:
            files = {name: received.read(name) for name in received.namelist()}
    meta = files.pop("@#$MetaInfo.xml", None)
    input_name = ElementTree.fromstring(meta).text if meta else None

    result = {"@#$GeneralLogfile": "%s job %s\r\n" % (datetime.now().isoformat(" ", "seconds"), action)}
    error = None
    if input_name is not None and len(files.get(input_name, b"")) == 0:
        error = "Input file %s is empty" % input_name
    if action in IMPORT_ACTIONS:
        lines = ["%s %s: %d bytes" % ("Input file" if name == input_name else "File", name, len(data))
                 for name, data in files.items()]
        lines.append("Refused: " + error if error else "Imported")
        result["@#$SpecificLogfile"] = "".join(line + "\r\n" for line in lines)
    elif action == "GETCONNECTOR":
        output = "Options: %s\r\n" % " ".join(options)
        if input_name is not None:
            output += files[input_name].decode("utf-8")
        result["@#$Outputfile"] = output
    result["@#$Return.xml"] = '<CommandLine ExitCode="%d">%s</CommandLine>' % (
        1 if error else 0, "<Error Des=%s/>" % quoteattr(error) if error else "")

    buffer = io.BytesIO()
    with zipfile.ZipFile(buffer, "w", zipfile.ZIP_DEFLATED) as answer:
        for name, text in result.items():
            answer.writestr(name, text.encode("utf-8"))
    return buffer.getvalue()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    token = ""

    def do_POST(self):
        request = ElementTree.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        call = request.find("{%s}Body" % SOAP_NS)[0]
        operation = call.tag.split("}")[-1]
        values = {child.tag.split("}")[-1]: child.text or "" for child in call}
        try:
            if values.get("token") != self.token:
                raise Fault("The token is not valid for this service")
            if operation == "Execute":
                archive = base64.b64decode(values.get("attachementArchive", ""))
                job = str(uuid.uuid4())
                with jobs_lock:
                    jobs[job] = run_job(values.get("commandLine", ""), archive)
                self.answer(200, "<ExecuteResponse xmlns=%s><ExecuteResult>%s</ExecuteResult></ExecuteResponse>"
                            % (quoteattr(SERVICE_NS), job))
            elif operation == "GetState":
                with jobs_lock:
                    result = jobs.get(values.get("commandId"))
                if result is None:
                    raise Fault("Unknown job: %s" % values.get("commandId"))
                self.answer(200, "<GetStateResponse xmlns=%s><GetStateResult>%s</GetStateResult></GetStateResponse>"
                            % (quoteattr(SERVICE_NS), base64.b64encode(result).decode("ascii")))
            else:
                raise Fault("Unknown operation: %s" % operation)
        except Fault as fault:
            self.answer(500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>"
                        % escape(str(fault)))

    def answer(self, status, body):
        data = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s</soap:Body>'
                '</soap:Envelope>' % (SOAP_NS, body)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    with open(sys.argv[2], encoding="utf-8-sig") as token_file:
        Handler.token = token_file.read()
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler)
    print("CmdConnector stand-in on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    server.serve_forever()
