// The gulpfile of the web project that the GulpHelper tests build: "build" writes the file named by
// --jsoutputfile, as a publish asks it to; "wait" writes its process id there and runs for a minute.
const fs = require('fs');

function argument(name) {
    const index = process.argv.indexOf(name);
    return index < 0 ? undefined : process.argv[index + 1];
}

exports.build = function build(done) {
    fs.writeFileSync(argument('--jsoutputfile'), '// built by gulp for ' + argument('--buildConfiguration'));
    done();
};

exports.clean = function clean(done) {
    done();
};

exports.wait = function wait() {
    fs.writeFileSync(argument('--jsoutputfile'), String(process.pid));
    return new Promise(resolve => setTimeout(resolve, 60000));
};
